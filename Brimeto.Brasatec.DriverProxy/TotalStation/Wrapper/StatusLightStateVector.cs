namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native vector of status light states.
/// </summary>
public class StatusLightStateVector : global::System.Collections.Generic.IEnumerable<StatusLightStateProxy>, global::System.Collections.IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native vector; pass false for a vector owned
  /// elsewhere.
  /// </summary>
  public StatusLightStateVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null vector maps to a zero handle rather than throwing.
  /// </summary>
  public static HandleRef getCPtr(StatusLightStateVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StatusLightStateVector() {
    Dispose();
  }

  /// <summary>
  /// At most one native delete runs: ownership is cleared before the call and the handle zeroed
  /// after, so a second Dispose or the finalizer does nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeMethods.delete_StatusLightStateVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// No bounds check here; the index goes straight to native getitem, and any native error comes
  /// back as its pending exception.
  /// </summary>
  public StatusLightStateProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  /// <summary>
  /// The native size is read on every access, not cached.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<StatusLightStateProxy> global::System.Collections.Generic.IEnumerable<StatusLightStateProxy>.GetEnumerator() {
    return new StatusLightStateVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new StatusLightStateVectorEnumerator(this);
  }

  public StatusLightStateVectorEnumerator GetEnumerator() {
    return new StatusLightStateVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class StatusLightStateVectorEnumerator : global::System.Collections.Generic.IEnumerator<StatusLightStateProxy>, global::System.IDisposable, global::System.Collections.IEnumerator
  {
    public StatusLightStateVectorEnumerator(StatusLightStateVector collection) {
      this.collection = collection;
      Reset();
    }

    public StatusLightStateProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collection.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (StatusLightStateProxy)currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Count is read again on each step, so MoveNext follows the vector's current native size.
    /// </summary>
    public bool MoveNext() {
      int size = collection.Count;
      // With Count 3, MoveNext returns true three times, for indices 0, 1 and 2, then false.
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

    /// <summary>
    /// Only the position is reset; the vector itself is left alone.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

    private StatusLightStateVector collection;
    private int currentIndex;
    private object currentObject;
  }

  public uint size() {
    uint ret = NativeMethods.StatusLightStateVector_size(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public StatusLightStateProxy getitem(int index) {
    // The cast to StatusLightStateProxy does not check that the native value names a defined
    // member.
    StatusLightStateProxy ret = (StatusLightStateProxy)NativeMethods.StatusLightStateVector_getitem(swigCPtr, index);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
