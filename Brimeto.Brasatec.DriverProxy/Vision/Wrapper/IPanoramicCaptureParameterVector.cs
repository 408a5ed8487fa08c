/*
 * Exposes a native vector of panoramic capture parameters as a read-only managed enumerable. Count
 * and the indexer call the native size and getitem on every access, so nothing is cached on the
 * managed side. Each element comes back as a new non-owning wrapper. The nested enumerator walks
 * indexes from 0 to Count-1 and re-reads Count on every step.
 */
using System;
using System.Runtime.InteropServices;
using global::System.Collections;
using global::System.Collections.Generic;
using ImagingProperties;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IPanoramicCaptureParameterVector : global::System.Collections.Generic.IEnumerable<IPanoramicCaptureParameterProxy>
 {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IPanoramicCaptureParameterVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IPanoramicCaptureParameterVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPanoramicCaptureParameterVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IPanoramicCaptureParameterVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public IPanoramicCaptureParameterProxy this[int index]
  {
    get {
      return getitem(index);
    }
  }

  public int Count
  {
    get {
      // The native size is unsigned and is converted to int here.
      return (int)Size();
    }
  }

  global::System.Collections.Generic.IEnumerator<IPanoramicCaptureParameterProxy> global::System.Collections.Generic.IEnumerable<IPanoramicCaptureParameterProxy>.GetEnumerator() {
    return new IPanoramicCaptureParameterVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new IPanoramicCaptureParameterVectorEnumerator(this);
  }
  
  /// <summary>
  /// foreach binds to this public method, so it gets the concrete enumerator type rather than the
  /// interface.
  /// </summary>
  public IPanoramicCaptureParameterVectorEnumerator GetEnumerator() {
    return new IPanoramicCaptureParameterVectorEnumerator(this);
  }
  
  // Type-safe enumerator
  public sealed class IPanoramicCaptureParameterVectorEnumerator : global::System.Collections.Generic.IEnumerator<IPanoramicCaptureParameterProxy>, global::System.Collections.IEnumerator {
    private IPanoramicCaptureParameterVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public IPanoramicCaptureParameterVectorEnumerator(IPanoramicCaptureParameterVector collection) {
      collectionRef = collection;
      // An index of -1 means the enumerator is positioned before the first element.
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public IPanoramicCaptureParameterProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Count is read again here, so Current throws if the vector has shrunk below the cached
        // position.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (IPanoramicCaptureParameterProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Size is fetched on every call, so elements appended during enumeration are still visited.
      int size = collectionRef.Count;
      // With size 2, the index moves from -1 to 0, then from 0 to 1. The next call finds 2 < 2
      // false and returns false, leaving the index at 1.
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        // The wrapper is cached so that Current does not call native code again.
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    public void Dispose() {
      // Resets the same state as Reset and releases nothing native.
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint Size() {
    uint ret = NativeMethods.IPanoramicCaptureParameterVector_size(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public IPanoramicCaptureParameterProxy getitem(int index) {
    IntPtr cPtr = NativeMethods.IPanoramicCaptureParameterVector_getitem(swigCPtr, index);
    // A zero pointer yields null. Any other pointer gets a wrapper with ownership false, so
    // disposing it leaves the vector's element intact.
    IPanoramicCaptureParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new IPanoramicCaptureParameterProxy(cPtr, false);
    // The error check runs after the wrapper is built, so a pending native error throws and the
    // wrapper is discarded.
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  /// <summary>
  /// The new native vector is owned, so Dispose or the finalizer deletes it.
  /// </summary>
  public IPanoramicCaptureParameterVector() : this(NativeMethods.new_IPanoramicCaptureParameterVector(), true) {
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

}

}
