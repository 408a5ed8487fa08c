/*
 * Wraps a native tilt observation and reads its trunnion and sighting values as doubles from
 * native code. The constructor keeps the original pointer here and gives the base the upcast
 * pointer, so each level releases its own handle in Dispose, subclass first. Both getters read the
 * value, then rethrow any exception the native side left pending before returning.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;

public class ITiltObservationProxy : ITSObservationProxy {
  private HandleRef swigCPtr;

  internal ITiltObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(global::AutolockCalibrationBridge.NativeMethods.CSharp_ITiltObservationProxyUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativeHandle(ITiltObservationProxy obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITiltObservationProxy() {
    Dispose();
  }

  /// <summary>
  /// Checking the handle first makes repeated calls harmless, and base.Dispose runs inside the same
  /// lock.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::AutolockCalibrationBridge.NativeMethods.CSharp_delete_ITiltObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual double getTrunnion() {
    double ret = global::AutolockCalibrationBridge.NativeMethods.CSharp_ITiltObservationProxy_getTrunnion(swigCPtr);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getSighting() {
    double ret = global::AutolockCalibrationBridge.NativeMethods.CSharp_ITiltObservationProxy_getSighting(swigCPtr);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Two wrappers are equal when they hold the same native address, even if they were created
  /// separately.
  /// </summary>
  public override bool Equals(object obj) {
      return obj is ITiltObservationProxy && this.swigCPtr.Handle == ((ITiltObservationProxy)obj).swigCPtr.Handle;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}

}
