namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native vector of target aiming parameter types.
/// </summary>
public class TargetAimingParameterTypeVector : global::System.Collections.Generic.IEnumerable<TargetAimingParameterTypeProxy>, global::System.Collections.IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native vector; a borrowed vector must be
  /// wrapped with false.
  /// </summary>
  public TargetAimingParameterTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null vector is passed on as a zero handle.
  /// </summary>
  public static HandleRef getCPtr(TargetAimingParameterTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TargetAimingParameterTypeVector() {
    Dispose();
  }

  /// <summary>
  /// Clearing the ownership flag before the delete and zeroing the handle afterwards means the
  /// native vector is deleted at most once, however often Dispose or the finalizer runs.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeMethods.delete_TargetAimingParameterTypeVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The index reaches native getitem without a bounds check; a native error is rethrown from the
  /// pending exception.
  /// </summary>
  public TargetAimingParameterTypeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  /// <summary>
  /// Count calls the native size on every read.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<TargetAimingParameterTypeProxy> global::System.Collections.Generic.IEnumerable<TargetAimingParameterTypeProxy>.GetEnumerator() {
    return new TargetAimingParameterTypeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new TargetAimingParameterTypeVectorEnumerator(this);
  }

  public TargetAimingParameterTypeVectorEnumerator GetEnumerator() {
    return new TargetAimingParameterTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class TargetAimingParameterTypeVectorEnumerator : global::System.Collections.Generic.IEnumerator<TargetAimingParameterTypeProxy>, global::System.IDisposable, global::System.Collections.IEnumerator
  {
    public TargetAimingParameterTypeVectorEnumerator(TargetAimingParameterTypeVector collection) {
      this.collection = collection;
      Reset();
    }

    public TargetAimingParameterTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collection.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (TargetAimingParameterTypeProxy)currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Count is fetched again each step, so the last index follows the vector's current native
    /// size.
    /// </summary>
    public bool MoveNext() {
      int size = collection.Count;
      // With Count 1, the first call moves to index 0 and returns true; the second returns false.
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
    /// Resets the position only; the vector is untouched.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

    private TargetAimingParameterTypeVector collection;
    private int currentIndex;
    private object currentObject;
  }

  public uint size() {
    uint ret = NativeMethods.TargetAimingParameterTypeVector_size(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public TargetAimingParameterTypeProxy getitem(int index) {
    // The cast does not check that the native value is a defined TargetAimingParameterTypeProxy
    // member.
    TargetAimingParameterTypeProxy ret = (TargetAimingParameterTypeProxy)NativeMethods.TargetAimingParameterTypeVector_getitem(swigCPtr, index);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
