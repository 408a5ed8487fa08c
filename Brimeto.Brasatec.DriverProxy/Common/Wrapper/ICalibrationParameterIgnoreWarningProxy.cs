/*
 * Wraps a native calibration parameter that carries an ignore flag. Callers can read the parameter
 * type and get or set the flag, each through a single P/Invoke call that rethrows any pending
 * native exception. Instances returned by
 * ICalibrationParameterProxy.getCalibrationParameterIgnoreWarning are created without ownership,
 * so their Dispose only clears the handle.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ICalibrationParameterIgnoreWarningProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ICalibrationParameterIgnoreWarningProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICalibrationParameterIgnoreWarningProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationParameterIgnoreWarningProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing ownership before the delete makes repeated Dispose calls do nothing, so the
          // native object is freed at most once.
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ICalibrationParameterIgnoreWarningProxy(swigCPtr);
        }
        // The handle is zeroed whether or not the object was owned, so any later call passes a
        // null pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
      ICalibrationParameterIgnoreWarningProxy cp = obj as ICalibrationParameterIgnoreWarningProxy;
      if (cp == null){
        return false;
    }
    // Two wrappers are equal when they hold the same native address, whatever their ownership
    // flags are.
    return swigCPtr.Handle.ToInt64() == cp.swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual CalibrationParameterTypeProxy getCalibrationParameterType() {
    int ret = TorvaDorCommonPINVOKE.ICalibrationParameterIgnoreWarningProxy_getCalibrationParameterType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return (CalibrationParameterTypeProxy)ret;
  }

  public virtual bool getIgnore() {
    bool ret = TorvaDorCommonPINVOKE.ICalibrationParameterIgnoreWarningProxy_getIgnore(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setIgnore(bool ignore) {
    TorvaDorCommonPINVOKE.ICalibrationParameterIgnoreWarningProxy_setIgnore(swigCPtr, ignore);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
