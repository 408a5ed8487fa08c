/*
 * Wraps a native container holding a list of log entries, built empty, from a LogInfoVector, or as
 * a copy of another container. Each constructor creates an owned native object and rethrows any
 * exception the native call left pending.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class LogInfoContainerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LogInfoContainerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(LogInfoContainerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LogInfoContainerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_LogInfoContainerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality compares native addresses, and the hash is that address cut to int, so the two agree.
  /// </summary>
  public override bool Equals(object obj) {
    return (obj as LogInfoContainerProxy) != null && ((LogInfoContainerProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// A null observations vector reaches native code as a zero handle through GetCPtr.
  /// </summary>
  public LogInfoContainerProxy(LogInfoVector observations) : this(NativeGnss.CSharp_new_LogInfoContainerProxy__SWIG_0(LogInfoVector.GetCPtr(observations)), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public LogInfoContainerProxy() : this(NativeGnss.CSharp_new_LogInfoContainerProxy__SWIG_1(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public LogInfoVector getLogInfoList() {
    // The returned vector wrapper is made as owner, so disposing or finalizing it deletes that
    // native vector, not the container.
    LogInfoVector ret = new LogInfoVector(NativeGnss.CSharp_LogInfoContainerProxy_getLogInfoList(swigCPtr), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public LogInfoContainerProxy(LogInfoContainerProxy copyMe) : this(NativeGnss.CSharp_new_LogInfoContainerProxy__SWIG_2(LogInfoContainerProxy.GetCPtr(copyMe)), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
