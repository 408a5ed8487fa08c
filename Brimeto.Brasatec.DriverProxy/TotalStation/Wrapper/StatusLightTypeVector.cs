namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native vector of status light types.
/// </summary>
public class StatusLightTypeVector : global::System.Collections.Generic.IEnumerable<StatusLightTypeProxy>, global::System.Collections.IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false, Dispose only drops the handle and leaves the native vector alone.
  /// </summary>
  public StatusLightTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null vector gives a zero handle.
  /// </summary>
  public static HandleRef getCPtr(StatusLightTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StatusLightTypeVector() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the native delete and the handle zeroed after it, so repeated
  /// Dispose calls and the finalizer delete the vector at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeMethods.delete_StatusLightTypeVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The index is passed to native getitem unchecked; errors surface as the pending native
  /// exception.
  /// </summary>
  public StatusLightTypeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  /// <summary>
  /// Each read of Count calls the native size again.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<StatusLightTypeProxy> global::System.Collections.Generic.IEnumerable<StatusLightTypeProxy>.GetEnumerator() {
    return new StatusLightTypeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new StatusLightTypeVectorEnumerator(this);
  }

  public StatusLightTypeVectorEnumerator GetEnumerator() {
    return new StatusLightTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class StatusLightTypeVectorEnumerator : global::System.Collections.Generic.IEnumerator<StatusLightTypeProxy>, global::System.IDisposable, global::System.Collections.IEnumerator
  {
    public StatusLightTypeVectorEnumerator(StatusLightTypeVector collection) {
      this.collection = collection;
      Reset();
    }

    public StatusLightTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collection.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (StatusLightTypeProxy)currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Count is re-read on every call, so the end follows the vector's current native size.
    /// </summary>
    public bool MoveNext() {
      int size = collection.Count;
      // For an empty vector, currentIndex + 1 is 0, which is not below 0, so the first MoveNext
      // returns false.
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
    /// Only the position is reset; the vector is not disposed.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

    private StatusLightTypeVector collection;
    private int currentIndex;
    private object currentObject;
  }

  public uint size() {
    uint ret = NativeMethods.StatusLightTypeVector_size(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public StatusLightTypeProxy getitem(int index) {
    // The cast does not check that the native value is a defined StatusLightTypeProxy member.
    StatusLightTypeProxy ret = (StatusLightTypeProxy)NativeMethods.StatusLightTypeVector_getitem(swigCPtr, index);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
