/*
 * Wraps a native calibration result whose payload is exposed as an
 * IGreenHighPowerLaserCollimationErrorProxy by getGHPLCollimationError. It keeps its own native
 * pointer next to the upcast one held by the base. It deletes the native object on Dispose only
 * when it owns it. Each native call is followed by a pending-exception check that rethrows native
 * errors. The static method converts a generic result proxy and returns null when the native
 * downcast yields a zero pointer.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class ICalibrationResultGHPLCollimationErrorProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationResultProxy {
  private HandleRef swigCPtr;

  internal ICalibrationResultGHPLCollimationErrorProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.ICalibrationResultGHPLCollimationErrorProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ICalibrationResultGHPLCollimationErrorProxy obj) {
    // A null wrapper yields a zero handle instead of a null reference, so native calls receive a
    // zero pointer rather than failing on the managed side.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationResultGHPLCollimationErrorProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ICalibrationResultGHPLCollimationErrorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Finalization is suppressed and the base is disposed even when this handle was already
      // zero, so a second Dispose still reaches the base.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (ReferenceEquals(this, obj))
      return true;
    ICalibrationResultGHPLCollimationErrorProxy other = obj as ICalibrationResultGHPLCollimationErrorProxy;
    if (other == null)
      return false;
    return swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual IGreenHighPowerLaserCollimationErrorProxy getGHPLCollimationError() {
    IntPtr cPtr = NativeMethods.ICalibrationResultGHPLCollimationErrorProxy_getGHPLCollimationError(swigCPtr);
    IGreenHighPowerLaserCollimationErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new IGreenHighPowerLaserCollimationErrorProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static ICalibrationResultGHPLCollimationErrorProxy getCalibrationResultGHPLCollimationError(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationResultProxy iObj) {
    IntPtr cPtr = NativeMethods.ICalibrationResultGHPLCollimationErrorProxy_SWIGDowncast(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationResultProxy.getCPtr(iObj));
    ICalibrationResultGHPLCollimationErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationResultGHPLCollimationErrorProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
