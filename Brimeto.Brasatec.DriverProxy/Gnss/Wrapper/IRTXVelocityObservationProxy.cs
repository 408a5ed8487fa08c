namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native RTX velocity observation.
/// </summary>
public class IRTXVelocityObservationProxy : IGNSSObservationProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer upcast to the observation type, while swigCPtr keeps the
  /// original pointer that getX, getY and getZ pass to native code.
  /// </summary>
  public IRTXVelocityObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IRTXVelocityObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer rather than the
  /// call failing on a null reference.
  /// </summary>
  public static HandleRef getCPtr(IRTXVelocityObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRTXVelocityObservationProxy() {
    Dispose();
  }

  /// <summary>
  /// This class has no ownership flag of its own; it clears the inherited swigCMemOwn before
  /// deleting.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_IRTXVelocityObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual double getX() {
    double ret = NativeGnss.IRTXVelocityObservationProxy_getX(swigCPtr);
    // Native errors are recorded rather than thrown across the boundary, so this check must follow
    // the call or ret would be returned as if valid.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getY() {
    double ret = NativeGnss.IRTXVelocityObservationProxy_getY(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getZ() {
    double ret = NativeGnss.IRTXVelocityObservationProxy_getZ(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
