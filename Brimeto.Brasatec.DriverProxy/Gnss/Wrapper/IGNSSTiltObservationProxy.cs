/*
 * Wraps a native tilt observation so managed code can read its pitch, roll and yaw. The
 * constructor hands the base proxy a pointer converted to the parent type and keeps the original
 * pointer for tilt calls. Dispose deletes the native object only when this proxy owns it, clears
 * the pointer, then chains to the base. Each getter rethrows any exception the native call left
 * pending before returning its value.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
public class IGNSSTiltObservationProxy : IGNSSObservationProxy {
  private HandleRef swigCPtr;

  internal IGNSSTiltObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_IGNSSTiltObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetTiltObservationHandle(IGNSSTiltObservationProxy obj) {
    // A null proxy yields a zero handle, so callers can pass it on to native code without
    // dereferencing it.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGNSSTiltObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    // Locking serializes an explicit Dispose with the finalizer's call.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Ownership is cleared before the delete so no later Dispose deletes the object twice.
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_IGNSSTiltObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    return (obj is IGNSSTiltObservationProxy) && ((IGNSSTiltObservationProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getPitch() {
    double ret = NativeGnss.CSharp_IGNSSTiltObservationProxy_getPitch(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getRoll() {
    double ret = NativeGnss.CSharp_IGNSSTiltObservationProxy_getRoll(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getYaw() {
    double ret = NativeGnss.CSharp_IGNSSTiltObservationProxy_getYaw(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
