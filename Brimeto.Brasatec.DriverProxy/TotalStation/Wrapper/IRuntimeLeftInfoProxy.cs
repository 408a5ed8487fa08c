namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native runtime-left service value (hours).
/// </summary>
public class IRuntimeLeftInfoProxy : ILongServiceInfo {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer and the ownership flag, and the original pointer stays
  /// here for the delete call.
  /// </summary>
  public IRuntimeLeftInfoProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IRuntimeLeftInfoProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IRuntimeLeftInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRuntimeLeftInfoProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the shared flag before deleting means base.Dispose, called below, finds nothing
        // left to delete.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IRuntimeLeftInfoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

}

}
