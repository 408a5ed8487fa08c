/*
 * Wraps a native GPS time observation and exposes its GPS time and its GPS–UTC offset. The native
 * object is deleted only when this proxy owns it, and the proxy then calls the base Dispose. Each
 * getter checks for an exception the native call left pending before it returns.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
public class IGPSTimeObservationProxy : IGNSSObservationProxy {
  private HandleRef swigCPtr;

  internal IGPSTimeObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_IGPSTimeObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetGpsTimeObservationHandle(IGPSTimeObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGPSTimeObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The zero check makes repeated Dispose calls, including the finalizer's, skip the native
      // delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_IGPSTimeObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    // Equality means identity of the native object: two proxies are equal when they hold the same
    // pointer.
    return (obj is IGPSTimeObservationProxy) && ((IGPSTimeObservationProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    // The 64-bit pointer is cut to 32 bits, so proxies over the same native object always hash
    // alike.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getGPSTime() {
    double ret = NativeGnss.CSharp_IGPSTimeObservationProxy_getGPSTime(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual int getGPSUTCOffset() {
    int ret = NativeGnss.CSharp_IGPSTimeObservationProxy_getGPSUTCOffset(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
