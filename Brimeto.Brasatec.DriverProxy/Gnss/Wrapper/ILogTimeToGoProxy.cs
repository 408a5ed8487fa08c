namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native time-to-go information of a data log session.
/// </summary>
public class ILogTimeToGoProxy : ILogInfoProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer and the ownership flag; this class keeps the original pointer
  /// for its own native calls.
  /// </summary>
  public ILogTimeToGoProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ILogTimeToGoProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ILogTimeToGoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogTimeToGoProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete, so a repeated Dispose or the finalizer skips it.
          swigCMemOwn = false;
          NativeGnss.delete_ILogTimeToGoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Unlike getTime on ILogTimeProxy, this returns a signed int.
  /// </summary>
  public virtual int getTime() {
    int ret = NativeGnss.ILogTimeToGoProxy_getTime(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
