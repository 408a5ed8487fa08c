namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native session info interface of a GNSS receiver.
/// </summary>
public class IBrasatecSessionInfoProxy : IBrasatecInterfaceProxy {
  /// <summary>
  /// This class holds the derived pointer, while the base receives the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  public IBrasatecSessionInfoProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IBrasatecSessionInfoProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBrasatecSessionInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecSessionInfoProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_IBrasatecSessionInfoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Returns null for a zero pointer. Otherwise the wrapper does not own the session info object,
  /// so Dispose never deletes it.
  /// </summary>
  public static IBrasatecSessionInfoProxy getBrasatecSessionInfo(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeGnss.IBrasatecSessionInfoProxy_getBrasatecSessionInfo(IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecSessionInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecSessionInfoProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual SessionListContainerProxy readSessionList() {
    IntPtr cPtr = NativeGnss.IBrasatecSessionInfoProxy_readSessionList(swigCPtr);
    // The session list is returned as an owning wrapper, or null for a zero pointer. The caller
    // must dispose it.
    SessionListContainerProxy ret = (cPtr == IntPtr.Zero) ? null : new SessionListContainerProxy(cPtr, true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void deleteSession(ILogSessionNameProxy sessionName) {
    // The session is identified only by the handle from GetSessionNameCPtr.
    NativeGnss.IBrasatecSessionInfoProxy_deleteSession(swigCPtr, ILogSessionNameProxy.GetSessionNameCPtr(sessionName));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }
}

}
