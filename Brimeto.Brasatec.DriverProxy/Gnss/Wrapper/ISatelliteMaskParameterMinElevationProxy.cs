namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native minimum elevation mask parameter.
/// </summary>
public class ISatelliteMaskParameterMinElevationProxy : ISatelliteMaskParameterProxy {
  /// <summary>
  /// Pointer of this derived type. The base class keeps the upcast pointer, which can be a
  /// different address.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer upcast to the base type and the same ownership flag.
  /// </summary>
  public ISatelliteMaskParameterMinElevationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ISatelliteMaskParameterMinElevationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISatelliteMaskParameterMinElevationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISatelliteMaskParameterMinElevationProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes through the derived pointer and clears swigCMemOwn first, so base.Dispose only zeroes
  /// its own handle and does not delete again.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ISatelliteMaskParameterMinElevationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The value is read from the native object on every call and is not cached.
  /// </summary>
  public virtual double getMinElevation() {
    double ret = NativeGnss.ISatelliteMaskParameterMinElevationProxy_getMinElevation(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setMinElevation(double minElevation) {
    NativeGnss.ISatelliteMaskParameterMinElevationProxy_setMinElevation(swigCPtr, minElevation);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  /// <summary>
  /// Each bound is read from the native object on every call and is not cached.
  /// </summary>
  public virtual double getMinElevationMinimum() {
    double ret = NativeGnss.ISatelliteMaskParameterMinElevationProxy_getMinElevationMinimum(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getMinElevationMaximum() {
    double ret = NativeGnss.ISatelliteMaskParameterMinElevationProxy_getMinElevationMaximum(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
