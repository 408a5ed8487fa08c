/*
 * Exposes a native list of frame types as a read-only enumerable collection. Count and the indexer
 * call into the native library through size and getitem each time they are used. The nested
 * enumerator walks indices upward from -1 and reads Count again on every step. The public
 * constructor creates a new list and owns it, and Dispose deletes the list only when it is owned.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using App.Scanning;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

public class FrameTypeVectorScanner : IEnumerable<Brimeto.Brasatec.DriverProxy.Common.Wrapper.FrameTypeProxy>, System.Collections.IEnumerable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native list; Dispose clears it, so deletion happens at
  /// most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal FrameTypeVectorScanner(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument gives a zero handle, so native calls receive a null pointer instead of this
  /// line throwing on null.
  /// </summary>
  internal static HandleRef getCPtr(FrameTypeVectorScanner obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FrameTypeVectorScanner() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_FrameTypeVectorScanner(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Finalization is suppressed on both paths, since nothing is left for the finalizer to
      // release.
      GC.SuppressFinalize(this);
    }
  }

  public Brimeto.Brasatec.DriverProxy.Common.Wrapper.FrameTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<Brimeto.Brasatec.DriverProxy.Common.Wrapper.FrameTypeProxy> System.Collections.Generic.IEnumerable<Brimeto.Brasatec.DriverProxy.Common.Wrapper.FrameTypeProxy>.GetEnumerator() {
    return new FrameTypeVectorScannerEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new FrameTypeVectorScannerEnumerator(this);
  }

  /// <summary>
  /// foreach binds to this public method, so loops get the concrete enumerator type rather than the
  /// interface.
  /// </summary>
  public FrameTypeVectorScannerEnumerator GetEnumerator() {
    return new FrameTypeVectorScannerEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class FrameTypeVectorScannerEnumerator : System.Collections.Generic.IEnumerator<Brimeto.Brasatec.DriverProxy.Common.Wrapper.FrameTypeProxy>, System.IDisposable, System.Collections.IEnumerator {
    private FrameTypeVectorScanner collectionRef;
    private int currentIndex;
    private object currentObject;

    public FrameTypeVectorScannerEnumerator(FrameTypeVectorScanner collection) {
      collectionRef = collection;
      // -1 means before the first element, so MoveNext must run before Current is read.
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public Brimeto.Brasatec.DriverProxy.Common.Wrapper.FrameTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        if (currentIndex > collectionRef.Count - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        return (Brimeto.Brasatec.DriverProxy.Common.Wrapper.FrameTypeProxy)currentObject;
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
      // Example with three items: currentIndex becomes 0, 1 and 2 on three true results, then the
      // fourth call tests 3 < 3 and returns false without moving. An empty list returns false on
      // the first call.
      bool moveOkay = (currentIndex+1 < size) && (size != 0);
      if (moveOkay) {
        currentIndex++;
        // The item is fetched once here and cached, so reading Current does not call the native
        // library.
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
    uint ret = NativeBindings.FrameTypeVectorScanner_size(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public Brimeto.Brasatec.DriverProxy.Common.Wrapper.FrameTypeProxy getitem(int index) {
    // The native call returns a plain int, which is cast to FrameTypeProxy after the pending-error
    // check.
    int ret = NativeBindings.FrameTypeVectorScanner_getitem(swigCPtr, index);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return (Brimeto.Brasatec.DriverProxy.Common.Wrapper.FrameTypeProxy)ret;
  }

  public FrameTypeVectorScanner() : this(NativeBindings.new_FrameTypeVectorScanner(), true) {
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

}

}
