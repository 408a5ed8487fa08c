/*
 * Wraps a native multi-track target that adds check-ID mode handling to the IPrismIdTargetProxy
 * base. Each mode method calls the native function with the held pointer, then rethrows any
 * exception the native side left pending, so a native failure surfaces as a managed exception
 * instead of a returned value. Modes cross the boundary as ints and are cast to or from
 * BrimetoMultiTrackCheckIdModeProxy. Lifetime, equality and hashing follow the same owned-pointer
 * pattern as the other target wrappers.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IBrimetoMultiTrackTargetProxy : IPrismIdTargetProxy {
  private HandleRef swigCPtr;

  internal IBrimetoMultiTrackTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(global::AutolockCalibrationBridge.NativeMethods.IBrimetoMultiTrackTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IBrimetoMultiTrackTargetProxy obj) {
    // A null wrapper yields a zero handle, so the native side receives a null pointer and no
    // NullReferenceException is raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrimetoMultiTrackTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
     lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::AutolockCalibrationBridge.NativeMethods.delete_IBrimetoMultiTrackTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    IBrimetoMultiTrackTargetProxy p = obj as IBrimetoMultiTrackTargetProxy;
    if ((object) p == null) {
      return false;
    } else {
      return p.swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
  }

  public override int GetHashCode() {
    // Built from the native address, so wrappers that Equals treats as equal always share a hash
    // code.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual BrimetoMultiTrackCheckIdModeProxy getCheckIdMode() {
    int ret = global::AutolockCalibrationBridge.NativeMethods.IBrimetoMultiTrackTargetProxy_getCheckIdMode(swigCPtr);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return (BrimetoMultiTrackCheckIdModeProxy)ret;
  }

  public virtual void setCheckIdMode(BrimetoMultiTrackCheckIdModeProxy idMode) {
    global::AutolockCalibrationBridge.NativeMethods.IBrimetoMultiTrackTargetProxy_setCheckIdMode(swigCPtr, (int)idMode);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public virtual BrimetoMultiTrackCheckIdModeVector listSupportedCheckIdModes() {
    // The vector is created as owner of its native memory, so disposing it frees the list returned
    // by the native call.
    BrimetoMultiTrackCheckIdModeVector ret = new BrimetoMultiTrackCheckIdModeVector(global::AutolockCalibrationBridge.NativeMethods.IBrimetoMultiTrackTargetProxy_listSupportedCheckIdModes(swigCPtr), true);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isCheckIdModeSupported(BrimetoMultiTrackCheckIdModeProxy checkIdMode) {
    // Asks the native side about a single mode, while listSupportedCheckIdModes returns the whole
    // supported set at once.
    bool ret = global::AutolockCalibrationBridge.NativeMethods.IBrimetoMultiTrackTargetProxy_isCheckIdModeSupported(swigCPtr, (int)checkIdMode);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
