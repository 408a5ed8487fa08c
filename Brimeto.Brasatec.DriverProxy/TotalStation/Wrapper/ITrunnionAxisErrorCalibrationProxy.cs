/*
 * Exposes the trunnion-axis error calibration stored in a native calibration container. The static
 * getTrunnionAxisErrorCalibration asks the native side for that calibration within a given
 * ICalibrationContainerProxy and wraps the result without taking ownership. Instances built
 * through the internal constructor follow the usual pattern of deleting the native object on
 * Dispose only when they own it.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ITrunnionAxisErrorCalibrationProxy : global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy {
  private HandleRef swigCPtr;

  internal ITrunnionAxisErrorCalibrationProxy(IntPtr cPtr, bool cMemoryOwn) : base(global::AutolockCalibrationBridge.NativeMethods.ITrunnionAxisErrorCalibrationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ITrunnionAxisErrorCalibrationProxy obj) {
    // Casting to object forces a reference comparison, so no overloaded == operator can affect the
    // null check.
    return ((object)obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITrunnionAxisErrorCalibrationProxy() {
    Dispose();
  }

  public override void Dispose() {
     lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::AutolockCalibrationBridge.NativeMethods.delete_ITrunnionAxisErrorCalibrationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    ITrunnionAxisErrorCalibrationProxy p = obj as ITrunnionAxisErrorCalibrationProxy;
    if ((object) p == null) {
      return false;
    } else {
      return p.swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public static ITrunnionAxisErrorCalibrationProxy getTrunnionAxisErrorCalibration(global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy iObj) {
    IntPtr cPtr = global::AutolockCalibrationBridge.NativeMethods.ITrunnionAxisErrorCalibrationProxy_getTrunnionAxisErrorCalibration(global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy.getCPtr(iObj));
    // A zero pointer from the native call becomes null. Otherwise the wrapper is created with
    // ownership false, so disposing it never deletes the native calibration.
    ITrunnionAxisErrorCalibrationProxy ret = (cPtr == IntPtr.Zero) ? null : new ITrunnionAxisErrorCalibrationProxy(cPtr, false);
    // The pending-exception check comes after the wrapper is built, so a native failure still
    // throws instead of returning that wrapper.
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
