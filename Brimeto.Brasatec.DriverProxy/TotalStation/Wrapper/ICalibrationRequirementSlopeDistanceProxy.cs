/*
 * Wraps a native calibration requirement that carries a slope-distance range. The constructor
 * gives the base ICalibrationRequirementProxy the upcast pointer and keeps the derived one; the
 * getters read the minimum and maximum through NativeMethods, and a static method converts a
 * general requirement into this type.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class ICalibrationRequirementSlopeDistanceProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationRequirementProxy {
  private HandleRef swigCPtr;

  internal ICalibrationRequirementSlopeDistanceProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.ICalibrationRequirementSlopeDistanceProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ICalibrationRequirementSlopeDistanceProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationRequirementSlopeDistanceProxy() {
    Dispose();
  }

  /// <summary>
  /// The flag is cleared before the delete, so a repeated Dispose or the finalizer does not delete
  /// the native object twice.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ICalibrationRequirementSlopeDistanceProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Equality is by native address only: two wrappers of the same native object are equal, and
  /// GetHashCode derives from that address so equal wrappers hash alike.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICalibrationRequirementSlopeDistanceProxy) {
      IntPtr otherCPtr = ((ICalibrationRequirementSlopeDistanceProxy)obj).swigCPtr.Handle;
      equal = (swigCPtr.Handle.ToInt64() == otherCPtr.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getSlopeDistanceMin() {
    double ret = NativeMethods.ICalibrationRequirementSlopeDistanceProxy_getSlopeDistanceMin(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getSlopeDistanceMax() {
    double ret = NativeMethods.ICalibrationRequirementSlopeDistanceProxy_getSlopeDistanceMax(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Returns null when the native call yields a zero pointer; otherwise the result is built with
  /// cMemoryOwn false, so disposing it skips the native delete in this class and leaves the object
  /// to its owner.
  /// </summary>
  public static ICalibrationRequirementSlopeDistanceProxy getCalibrationRequirementSlopeDistance(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationRequirementProxy iObj) {
    IntPtr cPtr = NativeMethods.ICalibrationRequirementSlopeDistanceProxy_getCalibrationRequirementSlopeDistance(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationRequirementProxy.getCPtr(iObj));
    ICalibrationRequirementSlopeDistanceProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationRequirementSlopeDistanceProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
