namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native runtime service value (seconds).
/// </summary>
public class IRuntimeInfoProxy : ILongServiceInfo {
  private HandleRef swigCPtr;

  /// <summary>
  /// Ownership is handed to the base together with the upcast pointer, and this class keeps the
  /// original pointer.
  /// </summary>
  public IRuntimeInfoProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IRuntimeInfoProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IRuntimeInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRuntimeInfoProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The base shares this flag, so clearing it first keeps base.Dispose from deleting the
        // same native object again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IRuntimeInfoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

}

}
