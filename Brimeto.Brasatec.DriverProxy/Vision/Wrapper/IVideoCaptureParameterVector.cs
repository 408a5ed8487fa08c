/*
 * Presents a native vector of video capture parameters as a read-only enumerable collection. Count
 * and the indexer call the native size and getitem functions, and every element comes back as a
 * non-owning wrapper, so the vector remains responsible for freeing it. The nested enumerator
 * reads Count again on every move, so it stops early if the native vector shrinks, but it does not
 * notice elements being replaced. The parameterless constructor creates a new native vector that
 * this wrapper owns.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using ImagingProperties;

public class IVideoCaptureParameterVector : IEnumerable<IVideoCaptureParameterProxy>{
  private HandleRef swigCPtr;
  /// <summary>
  /// True while Dispose must delete the native vector; cleared on the first delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal IVideoCaptureParameterVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IVideoCaptureParameterVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IVideoCaptureParameterVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag first makes repeated Dispose calls and the finalizer harmless.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IVideoCaptureParameterVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public IVideoCaptureParameterProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // The native size is unsigned and is converted to int for the usual collection API.
      return (int)size();
    }
  }

  IEnumerator<IVideoCaptureParameterProxy> IEnumerable<IVideoCaptureParameterProxy>.GetEnumerator() {
    return new IVideoCaptureParameterVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new IVideoCaptureParameterVectorEnumerator(this);
  }

  /// <summary>
  /// foreach binds to this public method, so it uses the concrete enumerator rather than the
  /// interface versions.
  /// </summary>
  public IVideoCaptureParameterVectorEnumerator GetEnumerator() {
    return new IVideoCaptureParameterVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class IVideoCaptureParameterVectorEnumerator : System.Collections.Generic.IEnumerator<IVideoCaptureParameterProxy> {
    private IVideoCaptureParameterVector collectionRef;
    private int currentIndex;
    private object currentObject;
    public IVideoCaptureParameterVectorEnumerator(IVideoCaptureParameterVector collection) {
      collectionRef = collection;
      // An index of -1 means before the first element; Current throws until MoveNext succeeds.
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public IVideoCaptureParameterProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Compares against the live Count, so a vector that shrank below the current index reports
        // finished.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (IVideoCaptureParameterProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // Example: with Count 3 and currentIndex 2, the check 3 < 3 fails, so MoveNext returns false
      // and the index stays at 2.
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        // The element is fetched once per move and cached, so Current returns the same wrapper
        // until the next move.
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    public void Dispose(){
        // The enumerator holds no native resource; disposing it only resets it to the before-first
        // state.
        currentIndex = -1;
        currentObject = null;
    }
  }

  public uint size() {
    uint ret = NativeMethods.IVideoCaptureParameterVector_size(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public IVideoCaptureParameterProxy getitem(int index) {
    IntPtr cPtr = NativeMethods.IVideoCaptureParameterVector_getitem(swigCPtr, index);
    // Created without ownership because the native element belongs to the vector.
    IVideoCaptureParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new IVideoCaptureParameterProxy(cPtr, false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds an empty native vector owned by this wrapper and throws if its creation reported an
  /// error.
  /// </summary>
  public IVideoCaptureParameterVector() : this(NativeMethods.new_IVideoCaptureParameterVector(), true) {
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

}

}
