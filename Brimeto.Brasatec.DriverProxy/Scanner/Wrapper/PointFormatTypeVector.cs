/*
 * Presents a native vector of PointFormatTypeProxy values as a read-only managed collection. Count
 * and the indexer call into native code on every access, and the nested enumerator walks indices
 * from 0 to Count-1 through them. Each native call is followed by an ErrorState check that
 * rethrows pending errors.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using App.Scanning;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

public class PointFormatTypeVector : IEnumerable<PointFormatTypeProxy> {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native vector; it is cleared before the delete so a later
  /// Dispose or the finalizer does nothing.
  /// </summary>
  protected bool swigCMemOwn;

  internal PointFormatTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(PointFormatTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PointFormatTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_PointFormatTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// No managed range check is made; the index goes straight to the native getitem call, and any
  /// error it reports is thrown there.
  /// </summary>
  public PointFormatTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Every read makes a native size call, so a loop testing Count on each pass re-queries the
      // vector each time.
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<PointFormatTypeProxy> System.Collections.Generic.IEnumerable<PointFormatTypeProxy>.GetEnumerator() {
    return new PointFormatTypeVectorEnumerator(this);
  }

  IEnumerator System.Collections.IEnumerable.GetEnumerator()
  {
    return new PointFormatTypeVectorEnumerator(this);
  }

  /// <summary>
  /// foreach binds to this public method ahead of the interface versions, so it uses the concrete
  /// enumerator type directly.
  /// </summary>
  public PointFormatTypeVectorEnumerator GetEnumerator() {
    return new PointFormatTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class PointFormatTypeVectorEnumerator : System.Collections.Generic.IEnumerator<PointFormatTypeProxy>, IDisposable, System.Collections.IEnumerator
  {
    private PointFormatTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public PointFormatTypeVectorEnumerator(PointFormatTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public PointFormatTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        // Example: with Count 3 and currentIndex 2, if the native vector shrinks to 2 items then 2
        // > 1 and Current throws.
        if (currentIndex > collectionRef.Count - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        return (PointFormatTypeProxy)currentObject;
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
      // Count is read fresh on each call; for 3 items the first three calls reach indices 0, 1 and
      // 2, and the fourth finds 3 < 3 false and leaves the index at 2. Each element is fetched
      // once and cached in currentObject.
      bool moveOkay = currentIndex+1 < size;
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }
    /// <summary>
    /// Only resets the position; the vector and its native storage are not touched.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }

  }

  public uint size() {
    uint ret = NativeBindings.PointFormatTypeVector_size(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public PointFormatTypeProxy getitem(int index) {
    PointFormatTypeProxy ret = (PointFormatTypeProxy)NativeBindings.PointFormatTypeVector_getitem(swigCPtr, index);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  /// <summary>
  /// Chains to the internal constructor with a new native vector and ownership true, so the error
  /// check runs after the wrapper is already set up.
  /// </summary>
  public PointFormatTypeVector() : this(NativeBindings.new_PointFormatTypeVector(), true) {
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }
}

}
