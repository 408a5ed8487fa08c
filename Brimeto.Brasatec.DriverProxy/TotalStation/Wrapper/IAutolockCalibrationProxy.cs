/*
 * Gives typed access to an autolock calibration held in a calibration container wrapper. It keeps
 * its own native handle next to the base's upcast one, deletes the native object in Dispose only
 * when owning it, and compares and hashes by native address. A static lookup turns a container
 * into this wrapper, or into null when the native side returns no object.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class IAutolockCalibrationProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to the container base; the original serves this class's own native
  /// calls.
  /// </summary>
  internal IAutolockCalibrationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IAutolockCalibrationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IAutolockCalibrationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAutolockCalibrationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the inherited ownership flag first keeps repeated Dispose calls, including
          // base.Dispose, from deleting twice.
          swigCMemOwn = false;
          NativeMethods.delete_IAutolockCalibrationProxy(swigCPtr);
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

    if(obj is IAutolockCalibrationProxy) {
      if(((IAutolockCalibrationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle)
      {
        return true;
      }
    }
    return false;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public static IAutolockCalibrationProxy getAutolockCalibration(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy iObj) {
    IntPtr cPtr = NativeMethods.IAutolockCalibrationProxy_getAutolockCalibration(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy.getCPtr(iObj));
    // Zero means no calibration came back, so the caller gets null; otherwise the wrapper does not
    // own the object and its Dispose skips deletion.
    IAutolockCalibrationProxy ret = (cPtr == IntPtr.Zero) ? null : new IAutolockCalibrationProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
