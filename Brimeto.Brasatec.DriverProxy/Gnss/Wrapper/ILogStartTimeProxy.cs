/*
 * Wraps a native log entry that reports a start time. The time is exposed read-only as a long and
 * fetched from NativeGnss on every call through the stored pointer.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ILogStartTimeProxy : ILogInfoProxy {
  private HandleRef swigCPtr;

  internal ILogStartTimeProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_ILogStartTimeProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ILogStartTimeProxy obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer rather than the
    // call failing in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogStartTimeProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_ILogStartTimeProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // These run even when the handle was already zero, so the base class gets its own Dispose
      // call every time.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (obj == null)
      return false;

    if (!(obj is ILogStartTimeProxy))
      return false;

    HandleRef p = ((ILogStartTimeProxy)obj).swigCPtr;

    return (swigCPtr.Handle.ToInt64()  == p.Handle.ToInt64());
  }

  public override int GetHashCode() {
    return ((int)swigCPtr.Handle.ToInt64());
  }

  public virtual long getStartTime() {
    long ret = NativeGnss.CSharp_ILogStartTimeProxy_getStartTime(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
