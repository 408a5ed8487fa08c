/*
 * Wraps a native calibration parameter, exposing its type and a static lookup that asks native
 * code for an ICalibrationParameterIgnoreWarningProxy matching a given parameter. The lookup
 * returns null when native code gives back a zero pointer. Parameters returned by
 * ICalibrationContainerProxy.createParameter own their native object and free it on Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ICalibrationParameterProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ICalibrationParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICalibrationParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationParameterProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ICalibrationParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
      ICalibrationParameterProxy cp = obj as ICalibrationParameterProxy;
      if (cp == null){
        return false;
    }
    return swigCPtr.Handle.ToInt64() == cp.swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual CalibrationParameterTypeProxy getCalibrationParameterType() {
    int ret = TorvaDorCommonPINVOKE.ICalibrationParameterProxy_getCalibrationParameterType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    // Ints with no named member are not rejected by the cast and come back as unnamed
    // CalibrationParameterTypeProxy values.
    return (CalibrationParameterTypeProxy)ret;
  }

  public static ICalibrationParameterIgnoreWarningProxy getCalibrationParameterIgnoreWarning(ICalibrationParameterProxy iObj) {
    // A null iObj is not rejected here; it is passed to native code as a zero handle.
    IntPtr cPtr = TorvaDorCommonPINVOKE.ICalibrationParameterProxy_getCalibrationParameterIgnoreWarning(ICalibrationParameterProxy.getCPtr(iObj));
    // The result does not own its native object, so disposing it frees nothing. A zero pointer
    // gives null, so callers must check the result before use.
    ICalibrationParameterIgnoreWarningProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationParameterIgnoreWarningProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
