namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native target aiming interface.
/// </summary>
public class IBrasatecTargetAimingProxy : IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  public IBrasatecTargetAimingProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IBrasatecTargetAimingProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBrasatecTargetAimingProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecTargetAimingProxy() {
    Dispose();
  }

  public override void Dispose() {
    // Locking keeps a concurrent Dispose and finalizer run from releasing the native object twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IBrasatecTargetAimingProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual TargetAimingParameterTypeVector listSupportedParameterTypes() {
    // The vector is created owning, so disposing it frees the native list.
    TargetAimingParameterTypeVector ret = new TargetAimingParameterTypeVector(NativeMethods.IBrasatecTargetAimingProxy_listSupportedParameterTypes(swigCPtr), true);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual ITargetAimingParameterProxy getTargetAimingParameter(TargetAimingParameterTypeProxy type) {
    IntPtr cPtr = NativeMethods.IBrasatecTargetAimingProxy_getTargetAimingParameter(swigCPtr, (int)type);
    // The parameter is borrowed, not owned, so disposing it frees nothing. A zero pointer gives
    // null.
    ITargetAimingParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ITargetAimingParameterProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setTargetAimingParameter(ITargetAimingParameterProxy parameter) {
    // Only the parameter's native handle is passed, so the wrapper must not be disposed before the
    // call returns.
    NativeMethods.IBrasatecTargetAimingProxy_setTargetAimingParameter(swigCPtr, ITargetAimingParameterProxy.GetHandle(parameter));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public static IBrasatecTargetAimingProxy getTargetAiming(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeMethods.IBrasatecTargetAimingProxy_getTargetAiming(IBrasatecInterfaceProxy.getCPtr(iObj));
    // This proxy is borrowed from iObj and never frees the native object. A zero pointer gives
    // null.
    IBrasatecTargetAimingProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecTargetAimingProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
