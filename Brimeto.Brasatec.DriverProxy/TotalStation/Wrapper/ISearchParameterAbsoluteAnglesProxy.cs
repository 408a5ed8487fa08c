namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native search parameter holding absolute angles.
/// </summary>
public class ISearchParameterAbsoluteAnglesProxy : ISearchParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer and the ownership flag, and this class keeps the original
  /// pointer for the angle calls.
  /// </summary>
  public ISearchParameterAbsoluteAnglesProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.ISearchParameterAbsoluteAnglesProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISearchParameterAbsoluteAnglesProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISearchParameterAbsoluteAnglesProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The flag is shared with the base, so clearing it here prevents a second delete in
        // base.Dispose.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ISearchParameterAbsoluteAnglesProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Each accessor checks for a pending native exception right after the call and throws it. When
  /// that happens, the value just read is never returned.
  /// </summary>
  public virtual double getHorizontalStartAngle() {
    double ret = NativeMethods.ISearchParameterAbsoluteAnglesProxy_getHorizontalStartAngle(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The angle is passed on unchecked, and any rejection surfaces only as the pending exception
  /// thrown below.
  /// </summary>
  public virtual void setHorizontalStartAngle(double angle) {
    NativeMethods.ISearchParameterAbsoluteAnglesProxy_setHorizontalStartAngle(swigCPtr, angle);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual double getHorizontalStopAngle() {
    double ret = NativeMethods.ISearchParameterAbsoluteAnglesProxy_getHorizontalStopAngle(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The stop angle is set separately from the start angle, so this wrapper enforces no order
  /// between the two.
  /// </summary>
  public virtual void setHorizontalStopAngle(double angle) {
    NativeMethods.ISearchParameterAbsoluteAnglesProxy_setHorizontalStopAngle(swigCPtr, angle);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual double getVerticalAngle() {
    double ret = NativeMethods.ISearchParameterAbsoluteAnglesProxy_getVerticalAngle(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// There is a single vertical angle, unlike the horizontal start and stop pair.
  /// </summary>
  public virtual void setVerticalAngle(double angle) {
    NativeMethods.ISearchParameterAbsoluteAnglesProxy_setVerticalAngle(swigCPtr, angle);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

}

}
