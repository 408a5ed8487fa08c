/*
 * Exposes a native list of 3D points as a read-only enumerable collection of I3DPointProxy
 * wrappers. Count and the indexer call into the native library on every use. The nested enumerator
 * steps through the indices, fetches each element once and keeps it as Current. Dispose deletes
 * the list only when this wrapper owns it, which the public constructor sets.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using App.Scanning;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

public class I3DPointVector : System.Collections.Generic.IEnumerable<Brimeto.Brasatec.DriverProxy.Common.Wrapper.I3DPointProxy>, System.Collections.IEnumerable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag for the native list, cleared before deletion so the list is deleted at most
  /// once.
  /// </summary>
  protected bool swigCMemOwn;

  internal I3DPointVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(I3DPointVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~I3DPointVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock on the instance keeps an explicit Dispose and the finalizer from running this check
    // at the same time.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_I3DPointVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Brimeto.Brasatec.DriverProxy.Common.Wrapper.I3DPointProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<Brimeto.Brasatec.DriverProxy.Common.Wrapper.I3DPointProxy> System.Collections.Generic.IEnumerable<Brimeto.Brasatec.DriverProxy.Common.Wrapper.I3DPointProxy>.GetEnumerator() {
    return new I3DPointVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new I3DPointVectorEnumerator(this);
  }

  public I3DPointVectorEnumerator GetEnumerator() {
    return new I3DPointVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class I3DPointVectorEnumerator : System.Collections.Generic.IEnumerator<Brimeto.Brasatec.DriverProxy.Common.Wrapper.I3DPointProxy>, System.IDisposable, System.Collections.IEnumerator {
    private I3DPointVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public I3DPointVectorEnumerator(I3DPointVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public Brimeto.Brasatec.DriverProxy.Common.Wrapper.I3DPointProxy Current {
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        // The index is checked against the live Count, so Current throws if the list has shrunk
        // below the cached index.
        if (currentIndex > collectionRef.Count - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        return (Brimeto.Brasatec.DriverProxy.Common.Wrapper.I3DPointProxy)currentObject;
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
      // With Count 0 the first call returns false at once; otherwise the index advances until
      // currentIndex + 1 reaches Count.
      bool moveOkay = (currentIndex+1 < size) && (size != 0);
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

    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = NativeBindings.I3DPointVector_size(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public Brimeto.Brasatec.DriverProxy.Common.Wrapper.I3DPointProxy getitem(int index) {
    IntPtr cPtr = NativeBindings.I3DPointVector_getitem(swigCPtr, index);
    // A zero pointer becomes null. Otherwise each call builds a new wrapper with ownership false,
    // so two reads of the same index give two distinct wrapper objects, neither marked as owner of
    // the element.
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.I3DPointProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.Brasatec.DriverProxy.Common.Wrapper.I3DPointProxy(cPtr, false);
    // The wrapper is built before this check, but a pending error still throws and the wrapper is
    // not returned.
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native list owned by this wrapper and throws any pending native error as an
  /// exception.
  /// </summary>
  public I3DPointVector() : this(NativeBindings.new_I3DPointVector(), true) {
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

}

}
