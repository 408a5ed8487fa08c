namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native event sent when the connection status of an RTK survey changes.
/// </summary>
public class RTKConnectionStatusUpdateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn true makes Dispose delete the native event. With false, the native side keeps it.
  /// </summary>
  public RTKConnectionStatusUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef GetHandleRef(RTKConnectionStatusUpdateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RTKConnectionStatusUpdateProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete, so a second Dispose or the finalizer never deletes twice.
          swigCMemOwn = false;
          NativeGnss.delete_RTKConnectionStatusUpdateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual GPRSNtripStartStatusProxy getStatus() {
    // The native value is cast to the enum without checking that it is defined.
    GPRSNtripStartStatusProxy ret = (GPRSNtripStartStatusProxy)NativeGnss.RTKConnectionStatusUpdateProxy_getStatus(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
