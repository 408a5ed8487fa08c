namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native vector of instrument faces.
/// </summary>
public class InstrumentFaceVector : global::System.Collections.Generic.IEnumerable<InstrumentFaceProxy>, global::System.Collections.IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn true, Dispose deletes the native vector; with false it only drops the handle.
  /// </summary>
  public InstrumentFaceVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(InstrumentFaceVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~InstrumentFaceVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeMethods.delete_InstrumentFaceVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Read-only; each access calls native code, and a native error for the index is rethrown.
  /// </summary>
  public InstrumentFaceProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // size is unsigned, and the cast to int wraps values above int.MaxValue to negatives.
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<InstrumentFaceProxy> global::System.Collections.Generic.IEnumerable<InstrumentFaceProxy>.GetEnumerator() {
    return new InstrumentFaceVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new InstrumentFaceVectorEnumerator(this);
  }

  public InstrumentFaceVectorEnumerator GetEnumerator() {
    return new InstrumentFaceVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class InstrumentFaceVectorEnumerator : global::System.Collections.Generic.IEnumerator<InstrumentFaceProxy>, global::System.IDisposable, global::System.Collections.IEnumerator
  {
    public InstrumentFaceVectorEnumerator(InstrumentFaceVector collection) {
      this.collection = collection;
      Reset();
    }

    public InstrumentFaceProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collection.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        // Returns the value cached by MoveNext, so reading Current makes no native call.
        return (InstrumentFaceProxy)currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Count is queried natively on every step, so a vector that shrinks ends enumeration early.
      int size = collection.Count;
      bool moveOkay = (currentIndex + 1 < size) ? true : false;
      if (moveOkay) {
        currentIndex++;
        currentObject = collection[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      // Index -1 means before the first element; MoveNext must run before Current is read.
      currentIndex = -1;
      currentObject = null;
    }

    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

    private InstrumentFaceVector collection;
    private int currentIndex;
    private object currentObject;
  }

  public uint size() {
    uint ret = NativeMethods.InstrumentFaceVector_size(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public InstrumentFaceProxy getitem(int index) {
    // The native integer is cast without a range check; a value outside 0 and 1 yields an unnamed
    // enum value.
    InstrumentFaceProxy ret = (InstrumentFaceProxy)NativeMethods.InstrumentFaceVector_getitem(swigCPtr, index);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
