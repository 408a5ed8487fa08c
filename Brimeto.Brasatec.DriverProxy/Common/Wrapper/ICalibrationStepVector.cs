namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native vector of calibration steps.
/// </summary>
public class ICalibrationStepVector : global::System.Collections.Generic.IEnumerable<ICalibrationStepProxy>, global::System.Collections.IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// If cMemoryOwn is true, Dispose deletes the native vector. Otherwise only the handle is
  /// cleared.
  /// </summary>
  public ICalibrationStepVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICalibrationStepVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationStepVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Ownership is cleared before the native delete, so a second Dispose or the finalizer cannot
      // delete again.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        TorvaDorCommonPINVOKE.delete_ICalibrationStepVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Range handling is left to the native getitem. A zero pointer comes back as null.
  /// </summary>
  public ICalibrationStepProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // In an unchecked context, a native size above int.MaxValue becomes a negative Count.
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<ICalibrationStepProxy> global::System.Collections.Generic.IEnumerable<ICalibrationStepProxy>.GetEnumerator() {
    return new ICalibrationStepVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new ICalibrationStepVectorEnumerator(this);
  }

  public ICalibrationStepVectorEnumerator GetEnumerator() {
    return new ICalibrationStepVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class ICalibrationStepVectorEnumerator : global::System.Collections.Generic.IEnumerator<ICalibrationStepProxy>, global::System.IDisposable, global::System.Collections.IEnumerator
  {
    public ICalibrationStepVectorEnumerator(ICalibrationStepVector collection) {
      this.collection = collection;
      // The enumerator starts before the first element, so Current throws until MoveNext succeeds.
      Reset();
    }

    public ICalibrationStepProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // The end check reads Count from native code each time.
        if (currentIndex > collection.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (ICalibrationStepProxy)currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Count is read again on every step, so each MoveNext makes a native size call.
      int size = collection.Count;
      bool moveOkay = (currentIndex + 1 < size) ? true : false;
      if (moveOkay) {
        currentIndex++;
        // Each step builds a new non-owning wrapper, so Current is a different managed instance on
        // every pass.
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

    private ICalibrationStepVector collection;
    private int currentIndex;
    private object currentObject;
  }

  public uint size() {
    uint ret = TorvaDorCommonPINVOKE.ICalibrationStepVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ICalibrationStepProxy getitem(int index) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ICalibrationStepVector_getitem(swigCPtr, index);
    // The item is wrapped with ownership false, so disposing it never deletes the step inside the
    // vector.
    ICalibrationStepProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationStepProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
