/*
 * Exposes a native vector of imaging property types as a read-only enumerable collection. Count
 * and the indexer forward to size and getitem, which read the native vector and raise any pending
 * native error as an exception. The nested enumerator walks indices upward from -1 through the
 * indexer, so each step makes native calls and rereads Count. A vector made with the public
 * constructor owns its native vector and deletes it on disposal.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using NativeMethods = global::ImagingProperties.NativeMethods;

public class ImagingPropertyTypeVector : IEnumerable<ImagingPropertyTypeProxy>
    {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ImagingPropertyTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ImagingPropertyTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ImagingPropertyTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ImagingPropertyTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// There is no setter, so elements can only be read.
  /// </summary>
  public ImagingPropertyTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  /// <summary>
  /// The public overload returns the concrete enumerator type, and both interface versions build
  /// the same enumerator over this vector.
  /// </summary>
  public ImagingPropertyTypeVectorEnumerator GetEnumerator() {
    return new ImagingPropertyTypeVectorEnumerator(this);
  }

  IEnumerator<ImagingPropertyTypeProxy> IEnumerable<ImagingPropertyTypeProxy>.GetEnumerator() {
    return new ImagingPropertyTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new ImagingPropertyTypeVectorEnumerator(this);
  }

  public uint size() {
    uint ret = NativeMethods.ImagingPropertyTypeVector_size(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public ImagingPropertyTypeProxy getitem(int index) {
    int ret = NativeMethods.ImagingPropertyTypeVector_getitem(swigCPtr, index);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    // The native call yields an int, which is cast to ImagingPropertyTypeProxy before being
    // returned.
    return (ImagingPropertyTypeProxy)ret;
  }

  public ImagingPropertyTypeVector() : this(NativeMethods.new_ImagingPropertyTypeVector(), true) {
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

  public sealed class ImagingPropertyTypeVectorEnumerator : System.Collections.Generic.IEnumerator<ImagingPropertyTypeProxy>, System.Collections.IEnumerator {
    private ImagingPropertyTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public ImagingPropertyTypeVectorEnumerator(ImagingPropertyTypeVector collection) {
      collectionRef = collection;
      // An index of -1 means the enumerator sits before the first element, and Current throws
      // until MoveNext succeeds.
      currentIndex = -1;
      currentObject = null;
    }
    public ImagingPropertyTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        // This check reads the live Count, so if the vector has shrunk below the current index,
        // Current reports that enumeration is finished.
        if (currentIndex > collectionRef.Count - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        return (ImagingPropertyTypeProxy)currentObject;
      }
    }

    /// Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // For example, with Count 3, MoveNext advances from -1 to 0, then to 1, then to 2, and at
      // index 2 returns false without moving.
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        // The element is cached so that reading Current does not call native code again.
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// Dispose only rewinds the position and does not release the vector.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

}

}
