namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native search parameter holding relative angles.
/// </summary>
public class ISearchParameterRelativeAnglesProxy : ISearchParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer and ownership, and the original pointer is kept for the
  /// angle calls below.
  /// </summary>
  public ISearchParameterRelativeAnglesProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.ISearchParameterRelativeAnglesProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISearchParameterRelativeAnglesProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISearchParameterRelativeAnglesProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The base shares this flag, so clearing it first means base.Dispose will not delete the
        // native object again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ISearchParameterRelativeAnglesProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Every accessor throws any pending native exception right after the call, and a value read in
  /// that case is discarded.
  /// </summary>
  public virtual double getHorizontalAngle() {
    double ret = NativeMethods.ISearchParameterRelativeAnglesProxy_getHorizontalAngle(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The angle is not checked against the horizontal minimum or maximum here. A rejection shows up
  /// only as the pending exception thrown below.
  /// </summary>
  public virtual void setHorizontalAngle(double angle) {
    NativeMethods.ISearchParameterRelativeAnglesProxy_setHorizontalAngle(swigCPtr, angle);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// The horizontal bounds are read-only, and this wrapper provides no setter for them.
  /// </summary>
  public virtual double getHorizontalAngleMinimum() {
    double ret = NativeMethods.ISearchParameterRelativeAnglesProxy_getHorizontalAngleMinimum(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getHorizontalAngleMaximum() {
    double ret = NativeMethods.ISearchParameterRelativeAnglesProxy_getHorizontalAngleMaximum(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getVerticalAngle() {
    double ret = NativeMethods.ISearchParameterRelativeAnglesProxy_getVerticalAngle(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The value is not checked against the vertical minimum or maximum here. Any rejection surfaces
  /// as the pending exception.
  /// </summary>
  public virtual void setVerticalAngle(double angle) {
    NativeMethods.ISearchParameterRelativeAnglesProxy_setVerticalAngle(swigCPtr, angle);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// Like the horizontal bounds, the vertical bounds can be read but not set through this wrapper.
  /// </summary>
  public virtual double getVerticalAngleMinimum() {
    double ret = NativeMethods.ISearchParameterRelativeAnglesProxy_getVerticalAngleMinimum(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getVerticalAngleMaximum() {
    double ret = NativeMethods.ISearchParameterRelativeAnglesProxy_getVerticalAngleMaximum(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
