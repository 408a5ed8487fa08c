/*
 * Wraps a native turn-to parameter that carries target spherical angles, built on
 * ITurnToParameterProxy. getTurnToParameterType reports the parameter kind from the native object.
 * getAngles and setAngles move a SphericalAnglesProxy across the boundary. As in the feature
 * wrappers, each call checks for a pending native exception, and Dispose clears this handle before
 * the base clears its own.
 */
using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;


namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class ITurnToParameterAngleProxy : ITurnToParameterProxy {
  private HandleRef swigCPtr;

  internal ITurnToParameterAngleProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.ITurnToParameterAngleProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ITurnToParameterAngleProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITurnToParameterAngleProxy() {
     Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ITurnToParameterAngleProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
	if (obj is ITurnToParameterAngleProxy)
      equal = (((ITurnToParameterAngleProxy)obj).swigCPtr.Handle == swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public override TurnToParameterTypeProxy getTurnToParameterType() {
    int ret = NativeMethods.ITurnToParameterAngleProxy_getTurnToParameterType(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    // Any integer is cast through, including values outside the named members of
    // TurnToParameterTypeProxy.
    return (TurnToParameterTypeProxy)ret;
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy getAngles() {
    // The result is wrapped with ownership set to true, so the caller owns the returned
    // SphericalAnglesProxy and must dispose it to free its native memory.
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy ret = new Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy(NativeMethods.ITurnToParameterAngleProxy_getAngles(swigCPtr), true);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setAngles(Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy angles) {
    // Only the handle of angles is passed and its ownership flag is left untouched, so the caller
    // still decides when to dispose it.
    NativeMethods.ITurnToParameterAngleProxy_setAngles(swigCPtr, Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy.getCPtr(angles));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

}

}
