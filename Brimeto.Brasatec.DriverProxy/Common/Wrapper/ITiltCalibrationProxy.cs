/*
 * Wraps a native tilt-calibration object for managed code. The proxy holds this type's pointer in
 * a HandleRef, and the base container proxy keeps an upcast pointer to the same object. The static
 * getTiltCalibration asks native code for a container's tilt calibration and wraps the result
 * without taking ownership. Dispose deletes the native object only when this proxy owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ITiltCalibrationProxy : ICalibrationContainerProxy {
  /// <summary>
  /// Hides the base field so this class keeps the pointer of its own native type, while the base
  /// constructor receives the upcast one.
  /// </summary>
  internal new HandleRef swigCPtr;

  public ITiltCalibrationProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ITiltCalibrationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ITiltCalibrationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITiltCalibrationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ITiltCalibrationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool check = false;
    if (obj is ITiltCalibrationProxy) check = this.swigCPtr.Handle.ToInt64() == ((ITiltCalibrationProxy)obj).swigCPtr.Handle.ToInt64();
    return check;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public static ITiltCalibrationProxy getTiltCalibration(ICalibrationContainerProxy iObj) {
    // getCPtr turns a null container into a zero handle. A zero result yields null. The wrapper is
    // created non-owning, so its own Dispose does not delete the native object.
    IntPtr cPtr = TorvaDorCommonPINVOKE.ITiltCalibrationProxy_getTiltCalibration(ICalibrationContainerProxy.getCPtr(iObj));
    ITiltCalibrationProxy ret = (cPtr == IntPtr.Zero) ? null : new ITiltCalibrationProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
