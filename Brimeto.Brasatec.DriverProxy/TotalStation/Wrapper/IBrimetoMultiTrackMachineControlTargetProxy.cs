/*
 * Wraps a native multi-track machine-control target for managed callers. The class keeps a handle
 * to the native object and hands an upcast pointer to its IPrismIdTargetProxy base. It deletes the
 * native object on Dispose or finalization only when it owns it. Equality and hashing follow the
 * native address, so two wrappers of one object compare equal.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IBrimetoMultiTrackMachineControlTargetProxy : IPrismIdTargetProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the native upcast call, while this class keeps the
  /// original pointer for its own calls.
  /// </summary>
  internal IBrimetoMultiTrackMachineControlTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(global::AutolockCalibrationBridge.NativeMethods.IBrimetoMultiTrackMachineControlTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IBrimetoMultiTrackMachineControlTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrimetoMultiTrackMachineControlTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
     lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::AutolockCalibrationBridge.NativeMethods.delete_IBrimetoMultiTrackMachineControlTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    IBrimetoMultiTrackMachineControlTargetProxy p = obj as IBrimetoMultiTrackMachineControlTargetProxy;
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
