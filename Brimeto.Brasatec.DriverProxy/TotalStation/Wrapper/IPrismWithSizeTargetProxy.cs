namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native prism target that has a size.
/// </summary>
public class IPrismWithSizeTargetProxy : IPrismTargetProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base is given the upcast pointer and the ownership flag, while this class keeps the
  /// original pointer for its own native calls.
  /// </summary>
  public IPrismWithSizeTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IPrismWithSizeTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IPrismWithSizeTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPrismWithSizeTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag lives in the base, so clearing it before the delete stops base.Dispose below
          // from deleting the native object a second time.
          swigCMemOwn = false;
          NativeMethods.delete_IPrismWithSizeTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

}

}
