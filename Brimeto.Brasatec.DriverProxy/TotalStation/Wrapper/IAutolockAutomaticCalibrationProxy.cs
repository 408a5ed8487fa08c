/*
 * Gives typed access to an automatic autolock calibration held in a calibration container wrapper.
 * Besides the usual handle, ownership flag, disposal and address-based equality, it offers a
 * static lookup that asks the native side for this calibration within a given container and wraps
 * the result without taking ownership. Every native call is followed by a pending-exception check
 * that rethrows in managed code.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class IAutolockAutomaticCalibrationProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base container wrapper gets the upcast pointer; this class keeps the typed one.
  /// </summary>
  internal IAutolockAutomaticCalibrationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IAutolockAutomaticCalibrationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IAutolockAutomaticCalibrationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAutolockAutomaticCalibrationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is inherited, so clearing it before deleting is what base.Dispose sees next.
          swigCMemOwn = false;
          NativeMethods.delete_IAutolockAutomaticCalibrationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (obj == null) {
      return false;
    }

    if(obj is IAutolockAutomaticCalibrationProxy) {
      if(((IAutolockAutomaticCalibrationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle)
      {
        return true;
      }
    }
    return false;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The container is passed by its native handle, obtained through the base class's getCPtr.
  /// </summary>
  public static IAutolockAutomaticCalibrationProxy getAutolockAutomaticCalibration(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy iObj) {
    IntPtr cPtr = NativeMethods.IAutolockAutomaticCalibrationProxy_getAutolockAutomaticCalibration(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy.getCPtr(iObj));
    // A zero pointer yields null; a non-zero one is wrapped with ownership false, so disposing
    // that wrapper does not delete the native calibration.
    IAutolockAutomaticCalibrationProxy ret = (cPtr == IntPtr.Zero) ? null : new IAutolockAutomaticCalibrationProxy(cPtr, false);
    // This runs after the wrapper is built, so on a native failure the wrapper is discarded and an
    // exception is thrown instead.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
