/*
 * Wraps a native direct-reflex target as an ITargetProxy subtype with a laser pointer that can be
 * switched on and read back. The advanced and high-power-laser target proxies derive from it and
 * pass it their upcast pointer. Its handle and its Dispose therefore run as the middle link when
 * those proxies are disposed.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class IDirectReflexTargetProxy : ITargetProxy {
  private HandleRef swigCPtr;

  internal IDirectReflexTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.CSharp_IDirectReflexTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IDirectReflexTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDirectReflexTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.CSharp_delete_IDirectReflexTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IDirectReflexTargetProxy) {
      IDirectReflexTargetProxy cObj = (IDirectReflexTargetProxy)obj;
      equal = (swigCPtr.Handle.ToInt64() == cObj.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The laser-pointer setter and getter both reach the native object through this type's own
  /// swigCPtr, not through the upcast handle held by ITargetProxy.
  /// </summary>
  public virtual void setLaserPointerActive(bool activeState) {
    NativeMethods.CSharp_IDirectReflexTargetProxy_setLaserPointerActive(swigCPtr, activeState);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual bool getLaserPointerActive() {
    bool ret = NativeMethods.CSharp_IDirectReflexTargetProxy_getLaserPointerActive(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
