/*
 * Wraps a native green high-power laser calibration object. The class keeps its own native
 * pointer, while the calibration-container base gets the pointer that the upcast call returns. The
 * static lookup asks native code for this calibration from a container and returns a wrapper that
 * does not own it. Dispose, which the finalizer also calls, deletes native memory only for
 * wrappers created as owners. Equality and hashing follow the native address, not the managed
 * instance.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;

public class IGreenHighPowerLaserCalibrationProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy {
  private HandleRef swigCPtr;

  internal IGreenHighPowerLaserCalibrationProxy(IntPtr cPtr, bool cMemoryOwn) : base(AutolockCalibrationBridge.NativeMethods.CSharp_IGreenHighPowerLaserCalibrationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCalibrationHandle(IGreenHighPowerLaserCalibrationProxy obj) {
    // A null proxy maps to a zero handle, so callers can pass null without a
    // NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGreenHighPowerLaserCalibrationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Clearing the handle below means a second Dispose, including the finalizer's, skips the
      // native delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          AutolockCalibrationBridge.NativeMethods.CSharp_delete_IGreenHighPowerLaserCalibrationProxy(swigCPtr);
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
      IGreenHighPowerLaserCalibrationProxy proxyObject = obj as IGreenHighPowerLaserCalibrationProxy;
      if (proxyObject == null)
        return false;
      else
        equal = swigCPtr.Handle == proxyObject.swigCPtr.Handle;
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public static IGreenHighPowerLaserCalibrationProxy getGreenHighPowerLaserCalibration(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy iObj) {
    IntPtr cPtr = AutolockCalibrationBridge.NativeMethods.CSharp_getGreenHighPowerLaserCalibrationProxy(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy.getCPtr(iObj));
    // The wrapper is created with cMemoryOwn false, so disposing it leaves the native calibration
    // alive. A zero pointer gives null.
    IGreenHighPowerLaserCalibrationProxy ret = (cPtr == IntPtr.Zero) ? null : new IGreenHighPowerLaserCalibrationProxy(cPtr, false);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
