/*
 * Wraps a native high-power-laser direct-reflex target, adding a single laser-offset reading on
 * top of IDirectReflexTargetProxy. Construction passes the upcast pointer to the base and keeps
 * this type's pointer in swigCPtr. Dispose frees this level and then calls base.Dispose to release
 * the rest of the chain.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class IDirectReflexHighPowerLaserTargetProxy : IDirectReflexTargetProxy {
  private HandleRef swigCPtr;

  internal IDirectReflexHighPowerLaserTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.CSharp_IDirectReflexHighPowerLaserTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IDirectReflexHighPowerLaserTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer routes to Dispose. Because Dispose clears swigCMemOwn and zeroes the handle,
  /// running it after an explicit Dispose deletes nothing a second time.
  /// </summary>
  ~IDirectReflexHighPowerLaserTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.CSharp_delete_IDirectReflexHighPowerLaserTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IDirectReflexHighPowerLaserTargetProxy) {
      IDirectReflexHighPowerLaserTargetProxy cObj = (IDirectReflexHighPowerLaserTargetProxy)obj;
      equal = (swigCPtr.Handle.ToInt64() == cObj.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getLaserOffset() {
    double ret = NativeMethods.CSharp_IDirectReflexHighPowerLaserTargetProxy_getLaserOffset(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
