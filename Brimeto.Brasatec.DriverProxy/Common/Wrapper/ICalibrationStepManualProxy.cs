/*
 * Wraps a native manual calibration step as a subclass of the general step wrapper. The wrapper
 * keeps its own pointer, while the base holds the upcast pointer. Dispose deletes the native
 * object through the manual-step delete call, then lets the base clear its pointer. A static
 * method turns a general step into a manual one.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ICalibrationStepManualProxy : ICalibrationStepProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// swigCMemOwn is inherited, so only one deletion happens: Dispose clears the flag before calling
  /// base.Dispose, and the base then skips its own delete.
  /// </summary>
  public ICalibrationStepManualProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ICalibrationStepManualProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICalibrationStepManualProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationStepManualProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ICalibrationStepManualProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
      bool equal = false;
      if (obj is ICalibrationStepManualProxy) {
        IntPtr otherCPtr = ((ICalibrationStepManualProxy)obj).swigCPtr.Handle;
        if (otherCPtr == swigCPtr.Handle)
          equal = true;
      }
      return equal;
  }

  public override int GetHashCode() {
      return (int) swigCPtr.Handle.ToInt64();
  }

  public virtual ManualActionProxy getManualAction() {
    int ret = TorvaDorCommonPINVOKE.ICalibrationStepManualProxy_getManualAction(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    // The native int is cast to the enum with no range check, so a value with no named member
    // passes through unchanged.
    return (ManualActionProxy)ret;
  }

  public static ICalibrationStepManualProxy getCalibrationStepManual(ICalibrationStepProxy step) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ICalibrationStepManualProxy_getCalibrationStepManual(ICalibrationStepProxy.getCPtr(step));
    // A zero pointer yields null. Otherwise the wrapper is built with ownership false, so
    // disposing it does not delete the step.
    ICalibrationStepManualProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationStepManualProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
