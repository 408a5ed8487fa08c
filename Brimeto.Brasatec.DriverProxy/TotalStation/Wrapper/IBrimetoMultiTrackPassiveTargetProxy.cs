/*
 * Wraps a native multi-track passive target for managed callers, with IPrismAdvancedTargetProxy as
 * its base. The base gets the upcast pointer and this class keeps the original. The native object
 * is deleted only when the wrapper owns it, either through Dispose or through the finalizer, which
 * calls Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IBrimetoMultiTrackPassiveTargetProxy : IPrismAdvancedTargetProxy {
  private HandleRef swigCPtr;

  internal IBrimetoMultiTrackPassiveTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(global::AutolockCalibrationBridge.NativeMethods.IBrimetoMultiTrackPassiveTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IBrimetoMultiTrackPassiveTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrimetoMultiTrackPassiveTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
     lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the native delete, so a later Dispose call cannot
          // delete the same object twice.
          swigCMemOwn = false;
          global::AutolockCalibrationBridge.NativeMethods.delete_IBrimetoMultiTrackPassiveTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    IBrimetoMultiTrackPassiveTargetProxy p = obj as IBrimetoMultiTrackPassiveTargetProxy;
    if ((object) p == null) {
      return false;
    } else {
      return p.swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
}

}
