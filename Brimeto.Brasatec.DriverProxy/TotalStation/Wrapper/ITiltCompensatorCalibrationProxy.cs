/*
 * Exposes a native tilt-compensator calibration as a typed view over a calibration container. The
 * static getTiltCompensatorCalibration passes a container's native pointer to native code and
 * wraps the returned pointer without taking ownership. Disposing that wrapper clears its handles
 * but leaves native memory alone. Dispose clears this type's handle, then lets the base class
 * release its own.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;

public class ITiltCompensatorCalibrationProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the native upcast, while this class keeps the
  /// original pointer for its own calls.
  /// </summary>
  internal ITiltCompensatorCalibrationProxy(IntPtr cPtr, bool cMemoryOwn) : base(global::AutolockCalibrationBridge.NativeMethods.CSharp_ITiltCompensatorCalibrationProxyUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativeHandle(ITiltCompensatorCalibrationProxy obj) {
      return ((object)obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITiltCompensatorCalibrationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::AutolockCalibrationBridge.NativeMethods.CSharp_delete_ITiltCompensatorCalibrationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static ITiltCompensatorCalibrationProxy getTiltCompensatorCalibration(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy iObj) {
    IntPtr cPtr = global::AutolockCalibrationBridge.NativeMethods.CSharp_ITiltCompensatorCalibrationProxy_getTiltCompensatorCalibration(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy.getCPtr(iObj));
    // A zero pointer yields null instead of a wrapper; the result is built before the exception
    // check, so a pending exception still takes precedence over the return.
    ITiltCompensatorCalibrationProxy ret = (cPtr == IntPtr.Zero) ? null : new ITiltCompensatorCalibrationProxy(cPtr, false);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public override bool Equals(object obj) {
      return obj is ITiltCompensatorCalibrationProxy && this.swigCPtr.Handle == ((ITiltCompensatorCalibrationProxy)obj).swigCPtr.Handle;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}

}
