/*
 * Wraps a native session-state log entry for managed code. The wrapper keeps the native pointer
 * and passes it to each NativeGnss call. It deletes the native object on Dispose or finalization
 * only when it owns that memory.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ILogSessionStateProxy : ILogInfoProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the upcast pointer for its own native calls, while this class keeps the
  /// original pointer for the calls specific to it.
  /// </summary>
  internal ILogSessionStateProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_ILogSessionStateProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ILogSessionStateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogSessionStateProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_ILogSessionStateProxy(swigCPtr);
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

    if (!(obj is ILogSessionStateProxy))
      return false;

    HandleRef p = ((ILogSessionStateProxy)obj).swigCPtr;

    return (swigCPtr.Handle.ToInt64()  == p.Handle.ToInt64());
  }

  public override int GetHashCode() {
    return ((int)swigCPtr.Handle.ToInt64());
  }

  public virtual SessionStateProxy getSessionState() {
    SessionStateProxy ret = (SessionStateProxy)NativeGnss.CSharp_ILogSessionStateProxy_getSessionState(swigCPtr);
    // A failure in the native call is left pending in NativeGnss; checking right after the call
    // rethrows it before the result reaches the caller.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
