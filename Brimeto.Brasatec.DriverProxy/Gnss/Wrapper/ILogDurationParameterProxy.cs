namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native duration parameter of a data log session.
/// </summary>
public class ILogDurationParameterProxy : ILogParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base is built on the upcast pointer, while the derived pointer is kept here for the
  /// duration accessors.
  /// </summary>
  public ILogDurationParameterProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ILogDurationParameterProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ILogDurationParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogDurationParameterProxy() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before the delete, so base.Dispose does not free the same object
  /// again.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ILogDurationParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual uint getDuration() {
    uint ret = NativeGnss.ILogDurationParameterProxy_getDuration(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The duration is unsigned, so a negative value cannot be passed. Any other limit is checked
  /// natively and surfaces as a rethrown pending exception.
  /// </summary>
  public virtual void setDuration(uint duration) {
    NativeGnss.ILogDurationParameterProxy_setDuration(swigCPtr, duration);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }
}

}
