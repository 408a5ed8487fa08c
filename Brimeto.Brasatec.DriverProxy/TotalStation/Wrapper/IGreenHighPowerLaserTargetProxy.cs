/*
 * Wraps a native green high-power laser target and forwards laser mode, distance and state calls
 * to native code through the stored handle. Each accessor makes one native call and then checks
 * the bridge's pending-exception flag. If it is set, the stored exception is thrown before
 * returning, so a native failure shows up as a managed exception rather than as a returned value.
 * The native object is deleted on disposal only when this proxy owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;

public class IGreenHighPowerLaserTargetProxy : ITargetProxy {
  private HandleRef swigCPtr;

  internal IGreenHighPowerLaserTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(AutolockCalibrationBridge.NativeMethods.CSharp_IGreenHighPowerLaserTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetTargetHandle(IGreenHighPowerLaserTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGreenHighPowerLaserTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A handle already zeroed by an earlier Dispose skips the native delete, but the base is
      // still disposed each time.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          AutolockCalibrationBridge.NativeMethods.CSharp_delete_IGreenHighPowerLaserTargetProxy(swigCPtr);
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
      IGreenHighPowerLaserTargetProxy proxyObject = obj as IGreenHighPowerLaserTargetProxy;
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

  public virtual void setLaserMode(GreenHighPowerLaserModeProxy laserMode) {
    // The enum is passed as its underlying int. The matching getter casts the int back without
    // checking that it names a defined mode.
    AutolockCalibrationBridge.NativeMethods.CSharp_IGreenHighPowerLaserTargetProxy_setLaserMode(swigCPtr, (int)laserMode);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public virtual GreenHighPowerLaserModeProxy getLaserMode() {
    GreenHighPowerLaserModeProxy ret = (GreenHighPowerLaserModeProxy)AutolockCalibrationBridge.NativeMethods.CSharp_IGreenHighPowerLaserTargetProxy_getLaserMode(swigCPtr);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setDistance(double distance) {
    // The distance is passed through unchanged, and no unit or range is checked here.
    AutolockCalibrationBridge.NativeMethods.CSharp_IGreenHighPowerLaserTargetProxy_setDistance(swigCPtr, distance);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public virtual double getDistance() {
    double ret = AutolockCalibrationBridge.NativeMethods.CSharp_IGreenHighPowerLaserTargetProxy_getDistance(swigCPtr);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual GreenHighPowerLaserStateProxy getState() {
    // As with the mode, any integer that native code returns becomes a
    // GreenHighPowerLaserStateProxy value, whether or not it names a member.
    GreenHighPowerLaserStateProxy ret = (GreenHighPowerLaserStateProxy)AutolockCalibrationBridge.NativeMethods.CSharp_IGreenHighPowerLaserTargetProxy_getState(swigCPtr);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
