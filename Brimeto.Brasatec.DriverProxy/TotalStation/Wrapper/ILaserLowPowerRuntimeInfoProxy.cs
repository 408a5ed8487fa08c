/*
 * Wraps a native low-power runtime info object, holding its pointer next to the upcast pointer
 * kept by the ILongServiceInfo base. Dispose runs explicitly or from the finalizer. It deletes the
 * native object only if this wrapper owns it, then chains to the base Dispose. Equality and
 * hashing follow the native address.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class ILaserLowPowerRuntimeInfoProxy : ILongServiceInfo {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the native upcast, while swigCPtr keeps the pointer
  /// exactly as passed in.
  /// </summary>
  internal ILaserLowPowerRuntimeInfoProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.ILaserLowPowerRuntimeInfoProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetLowPowerCPtr(ILaserLowPowerRuntimeInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILaserLowPowerRuntimeInfoProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ILaserLowPowerRuntimeInfoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(System.Object obj) {
    if (obj == null)
      return false;
    if (!(obj is ILaserLowPowerRuntimeInfoProxy))
      return false;

    ILaserLowPowerRuntimeInfoProxy o = (ILaserLowPowerRuntimeInfoProxy)obj;
    return ((long)this.swigCPtr.Handle == (long)o.swigCPtr.Handle);
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }
}

}
