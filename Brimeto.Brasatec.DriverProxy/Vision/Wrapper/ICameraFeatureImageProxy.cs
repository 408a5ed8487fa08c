namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using ImagingProperties;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native image capture feature of a camera.
/// </summary>
public class ICameraFeatureImageProxy : ICameraFeatureProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer to the feature part, which may sit at a different address
  /// than the derived object. swigCPtr keeps the derived pointer for this class's own calls.
  /// </summary>
  public ICameraFeatureImageProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.ICameraFeatureImageProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraFeatureImageProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraFeatureImageProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ICameraFeatureImageProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // By now swigCMemOwn is false, so base.Dispose only zeroes its own handle and does not
      // delete the object a second time.
      base.Dispose();
    }
  }

  public virtual ICaptureProxy captureImage() {
    IntPtr cPtr = NativeMethods.ICameraFeatureImageProxy_captureImage__SWIG_0(swigCPtr);
    // The returned wrapper owns the capture, so the caller disposes it. A zero pointer from the
    // native side yields null.
    ICaptureProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureProxy(cPtr, true);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual ICaptureProxy captureImage(ICaptureParameterVector captureParameters) {
    IntPtr cPtr = NativeMethods.ICameraFeatureImageProxy_captureImage__SWIG_1(swigCPtr, ICaptureParameterVector.GetCPtr(captureParameters));
    ICaptureProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureProxy(cPtr, true);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }
}

}
