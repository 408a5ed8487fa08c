/*
 * Wraps a native trunnion-axis error as a subtype of IInstrumentErrorProxy and adds one read of
 * its angle. The wrapper passes an upcast pointer to its base and keeps the original for its own
 * native calls. It deletes the native object on Dispose or finalization only when it owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ITrunnionAxisErrorProxy : IInstrumentErrorProxy {
  private HandleRef swigCPtr;

  internal ITrunnionAxisErrorProxy(IntPtr cPtr, bool cMemoryOwn) : base(global::AutolockCalibrationBridge.NativeMethods.ITrunnionAxisErrorProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ITrunnionAxisErrorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITrunnionAxisErrorProxy() {
    Dispose();
  }

  public override void Dispose() {
     // Dispose runs under a lock on the object, so two threads calling it cannot both pass the
     // handle check and release the object twice.
     lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::AutolockCalibrationBridge.NativeMethods.delete_ITrunnionAxisErrorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    ITrunnionAxisErrorProxy p = obj as ITrunnionAxisErrorProxy;
    if ((object) p == null) {
      return false;
    } else {
      return p.swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getAngle() {
    double ret = global::AutolockCalibrationBridge.NativeMethods.ITrunnionAxisErrorProxy_getAngle(swigCPtr);
    // A failure recorded by the native getter is rethrown here, so callers never receive the angle
    // from a failed call.
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
