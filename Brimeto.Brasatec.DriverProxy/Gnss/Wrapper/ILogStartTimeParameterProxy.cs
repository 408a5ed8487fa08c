/*
 * Wraps a native start-time parameter so managed code can read and write its start time as a long.
 * Each get and set goes to NativeGnss through the stored native pointer, and Dispose releases the
 * native object when this wrapper owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ILogStartTimeParameterProxy : ILogParameterProxy {
  private HandleRef swigCPtr;

  internal ILogStartTimeParameterProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_ILogStartTimeParameterProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ILogStartTimeParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogStartTimeParameterProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The ownership flag is cleared before deleting and the handle is zeroed afterwards, so a
      // second Dispose on the same instance deletes nothing.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_ILogStartTimeParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (obj == null)
      return false;

    if (!(obj is ILogStartTimeParameterProxy))
      return false;

    HandleRef p = ((ILogStartTimeParameterProxy)obj).swigCPtr;

    return (swigCPtr.Handle.ToInt64()  == p.Handle.ToInt64());
  }

  public override int GetHashCode() {
    return ((int)swigCPtr.Handle.ToInt64());
  }

  public virtual long getStartTime() {
    long ret = NativeGnss.CSharp_ILogStartTimeParameterProxy_getStartTime(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setStartTime(long startTime) {
    // The value goes straight to native code without checks here; any failure it reports surfaces
    // as the pending exception thrown on the next line.
    NativeGnss.CSharp_ILogStartTimeParameterProxy_setStartTime(swigCPtr, startTime);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }
}

}
