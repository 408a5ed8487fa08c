/*
 * Gives managed code access to a native calibration requirement that carries a vertical angle
 * range, read through getVerticalAngleMin and getVerticalAngleMax. The base class is built on the
 * upcast pointer, while this class keeps the original one, and the ownership flag decides whether
 * Dispose deletes the native object. After every native call, a pending native exception is
 * rethrown before the result is returned.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class ICalibrationRequirementVerticalAngleProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationRequirementProxy {
  private HandleRef swigCPtr;

  internal ICalibrationRequirementVerticalAngleProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.ICalibrationRequirementVerticalAngleProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ICalibrationRequirementVerticalAngleProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationRequirementVerticalAngleProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before the native delete keeps a repeated or re-entrant Dispose from
          // deleting the object twice.
          swigCMemOwn = false;
          NativeMethods.delete_ICalibrationRequirementVerticalAngleProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (ReferenceEquals(this, obj))
      return true;
    ICalibrationRequirementVerticalAngleProxy other = obj as ICalibrationRequirementVerticalAngleProxy;
    if (other == null)
      return false;
    // Wrappers are equal when they point at the same native object, even if they are distinct
    // managed instances.
    return swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getVerticalAngleMin() {
    double ret = NativeMethods.ICalibrationRequirementVerticalAngleProxy_getVerticalAngleMin(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getVerticalAngleMax() {
    double ret = NativeMethods.ICalibrationRequirementVerticalAngleProxy_getVerticalAngleMax(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static ICalibrationRequirementVerticalAngleProxy getCalibrationRequirementVerticalAngle(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationRequirementProxy iObj) {
    IntPtr cPtr = NativeMethods.ICalibrationRequirementVerticalAngleProxy_SWIGDowncast(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationRequirementProxy.getCPtr(iObj));
    // A zero pointer means the object is not of this type, so null comes back. The wrapper is
    // non-owning, so disposing it leaves the native object alive.
    ICalibrationRequirementVerticalAngleProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationRequirementVerticalAngleProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
