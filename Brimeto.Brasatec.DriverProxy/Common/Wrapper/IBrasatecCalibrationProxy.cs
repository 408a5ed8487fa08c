namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native calibration interface.
/// </summary>
public class IBrasatecCalibrationProxy : IBrasatecInterfaceProxy {
  /// <summary>
  /// This is the pointer to the derived native type, kept apart from the base's upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  public IBrasatecCalibrationProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IBrasatecCalibrationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBrasatecCalibrationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecCalibrationProxy() {
    Dispose();
  }

  /// <summary>
  /// The flag must be cleared here before base.Dispose runs, or the base would delete the same
  /// object again.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IBrasatecCalibrationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// This vector is wrapped as owned, so the caller disposes it, or the finalizer frees it.
  /// </summary>
  public virtual CalibrationContainerVector listSupportedCalibrations() {
    CalibrationContainerVector ret = new CalibrationContainerVector(TorvaDorCommonPINVOKE.IBrasatecCalibrationProxy_listSupportedCalibrations(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native integer is cast unchecked, so a value outside 0 to 3 passes through with no name.
  /// </summary>
  public virtual CalibrationTypeProxy getActiveCalibrationType() {
    CalibrationTypeProxy ret = (CalibrationTypeProxy)TorvaDorCommonPINVOKE.IBrasatecCalibrationProxy_getActiveCalibrationType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null listener is passed as a zero pointer.
  /// </summary>
  public virtual void addActiveCalibrationChangeListener(IActiveCalibrationChangedListenerProxy listener) {
    TorvaDorCommonPINVOKE.IBrasatecCalibrationProxy_addActiveCalibrationChangeListener(swigCPtr, IActiveCalibrationChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeActiveCalibrationChangeListener(IActiveCalibrationChangedListenerProxy listener) {
    TorvaDorCommonPINVOKE.IBrasatecCalibrationProxy_removeActiveCalibrationChangeListener(swigCPtr, IActiveCalibrationChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result is null when iObj yields no calibration interface. It never owns the native object,
  /// so its Dispose frees nothing.
  /// </summary>
  public static IBrasatecCalibrationProxy getBrasatecCalibration(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IBrasatecCalibrationProxy_getBrasatecCalibration(IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecCalibrationProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecCalibrationProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
