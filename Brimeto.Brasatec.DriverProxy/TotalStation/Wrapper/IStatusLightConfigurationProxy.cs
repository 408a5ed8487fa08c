namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native status light configuration.
/// </summary>
public class IStatusLightConfigurationProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IStatusLightConfigurationProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null proxy maps to a zero handle rather than throwing here.
  /// </summary>
  public static HandleRef GetCPtr(IStatusLightConfigurationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IStatusLightConfigurationProxy() {
    Dispose();
  }

  /// <summary>
  /// Owner flag cleared before the delete and handle zeroed after it, so repeated Dispose or a
  /// later finalizer does nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IStatusLightConfigurationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual StatusLightTypeProxy getLightType() {
    // The native int is cast to the enum without a range check; a value with no named member
    // passes through unchanged.
    StatusLightTypeProxy ret = (StatusLightTypeProxy)NativeMethods.IStatusLightConfigurationProxy_getLightType(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual StatusLightStateProxy getLightState() {
    StatusLightStateProxy ret = (StatusLightStateProxy)NativeMethods.IStatusLightConfigurationProxy_getLightState(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setLightState(StatusLightStateProxy state) {
    NativeMethods.IStatusLightConfigurationProxy_setLightState(swigCPtr, (int)state);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual int getBrightness() {
    int ret = NativeMethods.IStatusLightConfigurationProxy_getBrightness(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The value goes to native code as is; no range check is made on the managed side.
  /// </summary>
  public virtual void setBrightness(int brightness) {
    NativeMethods.IStatusLightConfigurationProxy_setBrightness(swigCPtr, brightness);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// The vector is wrapped as owned, so disposing it frees the native list; the caller holds that
  /// duty.
  /// </summary>
  public virtual StatusLightStateVector listSupportedStatusLightStates() {
    StatusLightStateVector ret = new StatusLightStateVector(NativeMethods.IStatusLightConfigurationProxy_listSupportedStatusLightStates(swigCPtr), true);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
