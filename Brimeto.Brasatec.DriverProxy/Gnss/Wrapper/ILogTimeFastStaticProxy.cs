namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native fast static time information of a data log session.
/// </summary>
public class ILogTimeFastStaticProxy : ILogInfoProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer; the derived pointer is kept here for the time getters.
  /// </summary>
  public ILogTimeFastStaticProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ILogTimeFastStaticProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ILogTimeFastStaticProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogTimeFastStaticProxy() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before the delete, so the base.Dispose that follows does not
  /// free the same object.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ILogTimeFastStaticProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Read-only counterpart to ILogFastStaticTimeParameterProxy. Each getter rethrows a pending
  /// native exception before returning.
  /// </summary>
  public virtual uint getTime4SV() {
    uint ret = NativeGnss.ILogTimeFastStaticProxy_getTime4SV(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual uint getTime5SV() {
    uint ret = NativeGnss.ILogTimeFastStaticProxy_getTime5SV(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual uint getTime6SV() {
    uint ret = NativeGnss.ILogTimeFastStaticProxy_getTime6SV(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
