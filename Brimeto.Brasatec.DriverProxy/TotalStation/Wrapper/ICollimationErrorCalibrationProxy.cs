/*
 * Wraps a native collimation-error calibration object in a managed class derived from the
 * calibration container proxy. The constructor keeps this type's pointer in swigCPtr and hands the
 * upcast pointer to the base, so each level of the hierarchy holds its own handle. Dispose
 * releases this level first and then calls base.Dispose. The static getCollimationErrorCalibration
 * turns a container proxy into this type through a native lookup.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class ICollimationErrorCalibrationProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy {
  private HandleRef swigCPtr;

  internal ICollimationErrorCalibrationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.CSharp_ICollimationErrorCalibrationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null proxy maps to a zero-handle HandleRef, so a native function receives a null pointer
  /// instead of the managed code throwing.
  /// </summary>
  internal static HandleRef GetHandleRef(ICollimationErrorCalibrationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICollimationErrorCalibrationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.CSharp_delete_ICollimationErrorCalibrationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICollimationErrorCalibrationProxy) {
      ICollimationErrorCalibrationProxy cObj = (ICollimationErrorCalibrationProxy)obj;
      equal = (swigCPtr.Handle.ToInt64() == cObj.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public static ICollimationErrorCalibrationProxy getCollimationErrorCalibration(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy iObj) {
    IntPtr cPtr = NativeMethods.CSharp_getCollimationErrorCalibration(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationContainerProxy.getCPtr(iObj));
    // A zero pointer from the lookup yields null rather than a wrapper; the wrapper is created
    // with ownership false, so disposing it never deletes the native object.
    ICollimationErrorCalibrationProxy ret = (cPtr == IntPtr.Zero) ? null : new ICollimationErrorCalibrationProxy(cPtr, false);
    // The pending-exception check runs after the wrapper is built, so a native failure surfaces as
    // an exception and the new wrapper is not returned.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
