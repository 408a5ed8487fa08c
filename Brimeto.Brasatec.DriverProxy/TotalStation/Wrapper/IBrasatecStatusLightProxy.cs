namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native status light interface.
/// </summary>
public class IBrasatecStatusLightProxy : IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  public IBrasatecStatusLightProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IBrasatecStatusLightProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBrasatecStatusLightProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecStatusLightProxy() {
    Dispose();
  }

  public override void Dispose() {
    // Locking keeps a concurrent Dispose and finalizer run from releasing the native object twice.
    // Ownership is cleared before the release.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IBrasatecStatusLightProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual StatusLightTypeVector listSupportedStatusLightTypes() {
    // The vector is created owning, so disposing it frees the native list.
    StatusLightTypeVector ret = new StatusLightTypeVector(NativeMethods.IBrasatecStatusLightProxy_listSupportedStatusLightTypes(swigCPtr), true);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual IStatusLightConfigurationProxy createStatusLightConfiguration(StatusLightTypeProxy type) {
    // The result is wrapped with ownership and without a zero-pointer check, before the pending
    // exception is looked at. Disposing it frees the native configuration.
    IStatusLightConfigurationProxy ret = new IStatusLightConfigurationProxy(NativeMethods.IBrasatecStatusLightProxy_createStatusLightConfiguration(swigCPtr, (int)type), true);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual StatusLightConfigurationVector getStatusLightConfiguration() {
    StatusLightConfigurationVector ret = new StatusLightConfigurationVector(NativeMethods.IBrasatecStatusLightProxy_getStatusLightConfiguration(swigCPtr), true);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setStatusLightConfiguration(StatusLightConfigurationVector configuration) {
    // Only the vector's native pointer crosses, so the managed vector must not be disposed before
    // this returns.
    NativeMethods.IBrasatecStatusLightProxy_setStatusLightConfiguration(swigCPtr, StatusLightConfigurationVector.GetCPtr(configuration));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public static IBrasatecStatusLightProxy getBrasatecStatusLight(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeMethods.IBrasatecStatusLightProxy_getBrasatecStatusLight(IBrasatecInterfaceProxy.getCPtr(iObj));
    // The returned proxy borrows the native object from iObj and never frees it. A zero pointer
    // gives null.
    IBrasatecStatusLightProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecStatusLightProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
