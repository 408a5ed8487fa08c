namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using ImagingProperties;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native camera feature; the static getters give its typed views.
/// </summary>
public class ICameraFeatureProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Derived views pass an already upcast pointer here. They share swigCMemOwn with this base.
  /// </summary>
  public ICameraFeatureProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraFeatureProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraFeatureProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // For a derived view this runs only if the derived Dispose left swigCMemOwn set, which
          // it does not once its own handle was non-zero.
          NativeMethods.delete_ICameraFeatureProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual bool isSupported(CaptureParameterTypeProxy type) {
    bool ret = NativeMethods.ICameraFeatureProxy_isSupported(swigCPtr, (int)type);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual ICaptureParameterProxy createCaptureParameter(CaptureParameterTypeProxy type) {
    IntPtr cPtr = NativeMethods.ICameraFeatureProxy_createCaptureParameter(swigCPtr, (int)type);
    // The new parameter is owned by the returned wrapper. A zero pointer yields null.
    ICaptureParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterProxy(cPtr, true);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual CaptureParameterTypeVector listSupportedCaptureParameterTypes() {
    // Unlike the other factories, this never yields null. Whatever pointer comes back is wrapped
    // as an owned vector.
    CaptureParameterTypeVector ret = new CaptureParameterTypeVector(NativeMethods.ICameraFeatureProxy_listSupportedCaptureParameterTypes(swigCPtr), true);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public static ICameraFeatureImageProxy getCameraFeatureImage(ICameraFeatureProxy iObj) {
    IntPtr cPtr = NativeMethods.ICameraFeatureProxy_getCameraFeatureImage(ICameraFeatureProxy.getCPtr(iObj));
    // The view is wrapped as not owned, so disposing it never frees the feature, and the feature's
    // wrapper must outlive it. A null iObj passes a zero pointer, and a zero result gives null.
    ICameraFeatureImageProxy ret = (cPtr == IntPtr.Zero) ? null : new ICameraFeatureImageProxy(cPtr, false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public static ICameraFeaturePanoramaProxy getCameraFeaturePanorama(ICameraFeatureProxy iObj) {
    IntPtr cPtr = NativeMethods.ICameraFeatureProxy_getCameraFeaturePanorama(ICameraFeatureProxy.getCPtr(iObj));
    ICameraFeaturePanoramaProxy ret = (cPtr == IntPtr.Zero) ? null : new ICameraFeaturePanoramaProxy(cPtr, false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public static ICameraFeatureVideoProxy getCameraFeatureVideo(ICameraFeatureProxy iObj) {
    IntPtr cPtr = NativeMethods.ICameraFeatureProxy_getCameraFeatureVideo(ICameraFeatureProxy.getCPtr(iObj));
    ICameraFeatureVideoProxy ret = (cPtr == IntPtr.Zero) ? null : new ICameraFeatureVideoProxy(cPtr, false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }
}

}
