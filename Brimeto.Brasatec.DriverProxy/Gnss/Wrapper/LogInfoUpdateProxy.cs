/*
 * Wraps a native log-info update object behind a managed handle, and frees it through NativeGnss
 * only when this wrapper owns it. The object is built from a container wrapper and hands back a
 * view of a container. After each native call, any exception the native side left pending is
 * rethrown.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

public class LogInfoUpdateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LogInfoUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(LogInfoUpdateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LogInfoUpdateProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call, so a repeat Dispose, such as the one the
          // finalizer makes, skips the native delete.
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_LogInfoUpdateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    LogInfoUpdateProxy rhs = obj as LogInfoUpdateProxy;
    if (rhs == null) return false;
    return (swigCPtr.Handle.ToInt64() == rhs.swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public LogInfoUpdateProxy(LogInfoContainerProxy observations) : this(NativeGnss.CSharp_new_LogInfoUpdateProxy__SWIG_3(LogInfoContainerProxy.GetCPtr(observations)), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public LogInfoContainerProxy getLogInfoContainer() {
    // The false argument builds the returned container wrapper without ownership of the native
    // object.
    LogInfoContainerProxy ret = new LogInfoContainerProxy(NativeGnss.CSharp_LogInfoUpdateProxy_getLogInfoContainer(swigCPtr), false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
