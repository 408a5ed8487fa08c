namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native search parameter holding a horizontal angle.
/// </summary>
public class ISearchParameterHorizontalAngleProxy : ISearchParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer and ownership, and this class keeps the original pointer
  /// for its angle calls.
  /// </summary>
  public ISearchParameterHorizontalAngleProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.ISearchParameterHorizontalAngleProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISearchParameterHorizontalAngleProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISearchParameterHorizontalAngleProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The base shares this flag, and clearing it before the delete keeps base.Dispose from
        // deleting the object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ISearchParameterHorizontalAngleProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual double getHorizontalAngle() {
    double ret = NativeMethods.ISearchParameterHorizontalAngleProxy_getHorizontalAngle(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The value is not compared with the minimum or maximum here. Any rejection arrives as the
  /// pending exception thrown below.
  /// </summary>
  public virtual void setHorizontalAngle(double angle) {
    NativeMethods.ISearchParameterHorizontalAngleProxy_setHorizontalAngle(swigCPtr, angle);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// The bounds are read-only, with no setter in this wrapper.
  /// </summary>
  public virtual double getHorizontalAngleMinimum() {
    double ret = NativeMethods.ISearchParameterHorizontalAngleProxy_getHorizontalAngleMinimum(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getHorizontalAngleMaximum() {
    double ret = NativeMethods.ISearchParameterHorizontalAngleProxy_getHorizontalAngleMaximum(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
