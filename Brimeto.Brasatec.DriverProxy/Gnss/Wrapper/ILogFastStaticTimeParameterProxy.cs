namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native fast static time parameter of a data log session.
/// </summary>
public class ILogFastStaticTimeParameterProxy : ILogParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer, while the derived pointer stays here for the time
  /// accessors.
  /// </summary>
  public ILogFastStaticTimeParameterProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ILogFastStaticTimeParameterProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ILogFastStaticTimeParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogFastStaticTimeParameterProxy() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before the delete, so base.Dispose does not free the native
  /// object again.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ILogFastStaticTimeParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The 4SV, 5SV and 6SV times each have their own getter and setter. Every call rethrows a
  /// pending native exception right away.
  /// </summary>
  public virtual uint getTime4SV() {
    uint ret = NativeGnss.ILogFastStaticTimeParameterProxy_getTime4SV(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Times are unsigned, so negative values cannot be passed. Other limits are enforced natively
  /// and surface as rethrown pending exceptions.
  /// </summary>
  public virtual void setTime4SV(uint time) {
    NativeGnss.ILogFastStaticTimeParameterProxy_setTime4SV(swigCPtr, time);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual uint getTime5SV() {
    uint ret = NativeGnss.ILogFastStaticTimeParameterProxy_getTime5SV(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setTime5SV(uint time) {
    NativeGnss.ILogFastStaticTimeParameterProxy_setTime5SV(swigCPtr, time);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual uint getTime6SV() {
    uint ret = NativeGnss.ILogFastStaticTimeParameterProxy_getTime6SV(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setTime6SV(uint time) {
    NativeGnss.ILogFastStaticTimeParameterProxy_setTime6SV(swigCPtr, time);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }
}

}
