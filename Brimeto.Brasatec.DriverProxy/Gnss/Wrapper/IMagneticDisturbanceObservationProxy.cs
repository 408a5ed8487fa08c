namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native magnetic disturbance observation.
/// </summary>
public class IMagneticDisturbanceObservationProxy : IGNSSObservationProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer and the ownership flag; this class keeps the original pointer
  /// for the disturbance getters.
  /// </summary>
  public IMagneticDisturbanceObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IMagneticDisturbanceObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IMagneticDisturbanceObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMagneticDisturbanceObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete, so a second Dispose or the finalizer never deletes twice.
          swigCMemOwn = false;
          NativeGnss.delete_IMagneticDisturbanceObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The base is disposed after this pointer is zeroed, inside the same lock.
      base.Dispose();
    }
  }

  /// <summary>
  /// Both getters read from native code on every call and rethrow any pending native exception
  /// before returning.
  /// </summary>
  public virtual double getMagneticDirectionDisturbance() {
    double ret = NativeGnss.IMagneticDisturbanceObservationProxy_getMagneticDirectionDisturbance(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getMagneticStrengthDisturbance() {
    double ret = NativeGnss.IMagneticDisturbanceObservationProxy_getMagneticStrengthDisturbance(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
