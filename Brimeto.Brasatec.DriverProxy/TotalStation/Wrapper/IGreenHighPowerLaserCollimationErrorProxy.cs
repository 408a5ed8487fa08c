/*
 * Wraps a native green high-power laser collimation-error object. It stores its own native
 * pointer, while the collimation-error base receives the upcast pointer. Dispose, also run by the
 * finalizer, deletes the native object only when this wrapper owns it. It then clears the handle
 * before calling the base Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;

public class IGreenHighPowerLaserCollimationErrorProxy : ICollimationErrorProxy {
  private HandleRef swigCPtr;

  internal IGreenHighPowerLaserCollimationErrorProxy(IntPtr cPtr, bool cMemoryOwn) : base(AutolockCalibrationBridge.NativeMethods.CSharp_IGreenHighPowerLaserCollimationErrorProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCollimationErrorHandle(IGreenHighPowerLaserCollimationErrorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGreenHighPowerLaserCollimationErrorProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          AutolockCalibrationBridge.NativeMethods.CSharp_delete_IGreenHighPowerLaserCollimationErrorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj == null)
      return false;
    else {
      IGreenHighPowerLaserCollimationErrorProxy proxyObject = obj as IGreenHighPowerLaserCollimationErrorProxy;
      if (proxyObject == null)
        return false;
      else
        equal = swigCPtr.Handle == proxyObject.swigCPtr.Handle;
    }
    return equal;
  }

  public override int GetHashCode() {
    // The hash uses the low 32 bits of the native address, so proxies that Equals treats as equal
    // also hash alike.
    return (int)swigCPtr.Handle.ToInt64();
  }

}

}
