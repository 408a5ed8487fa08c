namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native vector of tilt states.
/// </summary>
public class TiltStateVector : global::System.Collections.Generic.IEnumerable<TiltStateProxy>, global::System.Collections.IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native vector; pass false for a vector whose
  /// memory belongs to another owner.
  /// </summary>
  public TiltStateVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle instead of throwing.
  /// </summary>
  public static HandleRef getCPtr(TiltStateVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TiltStateVector() {
    Dispose();
  }

  /// <summary>
  /// The owner flag is cleared before deletion, so a repeated call never deletes twice. The handle
  /// is zeroed even when this wrapper does not own it.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeMethods.delete_TiltStateVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public TiltStateProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<TiltStateProxy> global::System.Collections.Generic.IEnumerable<TiltStateProxy>.GetEnumerator() {
    return new TiltStateVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new TiltStateVectorEnumerator(this);
  }

  public TiltStateVectorEnumerator GetEnumerator() {
    return new TiltStateVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class TiltStateVectorEnumerator : global::System.Collections.Generic.IEnumerator<TiltStateProxy>, global::System.IDisposable, global::System.Collections.IEnumerator
  {
    public TiltStateVectorEnumerator(TiltStateVector collection) {
      this.collection = collection;
      Reset();
    }

    public TiltStateProxy Current {
      get {
        // Count is re-read from the native vector on every access. If the vector shrank below the
        // current index, Current throws "finished".
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collection.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (TiltStateProxy)currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // The size is fetched once per step. Each item is then read through the indexer, which is a
      // separate native call.
      int size = collection.Count;
      bool moveOkay = (currentIndex + 1 < size) ? true : false;
      if (moveOkay) {
        currentIndex++;
        currentObject = collection[currentIndex];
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

    private TiltStateVector collection;
    private int currentIndex;
    private object currentObject;
  }

  public uint size() {
    uint ret = NativeMethods.TiltStateVector_size(swigCPtr);
    // A native failure is recorded as pending rather than thrown across the boundary. It is
    // rethrown here before the value is returned.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public TiltStateProxy getitem(int index) {
    // A cast to an enum does not check its range, so an unknown native value passes through as an
    // unnamed member.
    TiltStateProxy ret = (TiltStateProxy)NativeMethods.TiltStateVector_getitem(swigCPtr, index);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
