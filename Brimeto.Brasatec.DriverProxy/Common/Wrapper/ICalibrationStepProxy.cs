namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native calibration step; the manual and automatic steps derive from it.
/// </summary>
public class ICalibrationStepProxy : IDisposable {
  /// <summary>
  /// The wrapper keeps the native pointer together with a flag that says whether this wrapper owns
  /// the native step.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// If cMemoryOwn is true, Dispose deletes the native step. Wrappers made by
  /// ICalibrationStepVector.getitem pass false, so disposing them deletes nothing.
  /// </summary>
  public ICalibrationStepProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICalibrationStepProxy obj) {
    // A null wrapper is passed to native code as a zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationStepProxy() {
    Dispose();
  }

  /// <summary>
  /// The handle is zeroed even when the wrapper does not own the step, so any later call on this
  /// wrapper passes a zero pointer. The ownership flag is cleared before the delete, so a repeated
  /// Dispose cannot delete twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ICalibrationStepProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual CalibrationStepTypeProxy getType() {
    CalibrationStepTypeProxy ret = (CalibrationStepTypeProxy)TorvaDorCommonPINVOKE.ICalibrationStepProxy_getType(swigCPtr);
    // An exception raised in native code is held as pending and rethrown here on the managed side.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CalibrationStateProxy getState() {
    CalibrationStateProxy ret = (CalibrationStateProxy)TorvaDorCommonPINVOKE.ICalibrationStepProxy_getState(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void confirm() {
    TorvaDorCommonPINVOKE.ICalibrationStepProxy_confirm(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void cancel() {
    TorvaDorCommonPINVOKE.ICalibrationStepProxy_cancel(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void addCalibrationStateChangedListener(ICalibrationStateChangedListenerProxy listener) {
    // A null listener reaches native code as a zero pointer.
    TorvaDorCommonPINVOKE.ICalibrationStepProxy_addCalibrationStateChangedListener(swigCPtr, ICalibrationStateChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeCalibrationStateChangedListener(ICalibrationStateChangedListenerProxy listener) {
    TorvaDorCommonPINVOKE.ICalibrationStepProxy_removeCalibrationStateChangedListener(swigCPtr, ICalibrationStateChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void addCalibrationProgressListener(ICalibrationProgressListenerProxy listener) {
    TorvaDorCommonPINVOKE.ICalibrationStepProxy_addCalibrationProgressListener(swigCPtr, ICalibrationProgressListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeCalibrationProgressListener(ICalibrationProgressListenerProxy listener) {
    TorvaDorCommonPINVOKE.ICalibrationStepProxy_removeCalibrationProgressListener(swigCPtr, ICalibrationProgressListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ICalibrationResultVector getCalibrationResults() {
    // The result vector is wrapped with ownership true, so disposing it deletes the native vector.
    // Each call returns a new wrapper.
    ICalibrationResultVector ret = new ICalibrationResultVector(TorvaDorCommonPINVOKE.ICalibrationStepProxy_getCalibrationResults(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
