/*
 * Wraps a native capture-parameter object behind a managed handle and exposes typed views of it.
 * Each instance holds the native pointer and a flag that says whether it must free that object.
 * Dispose, or the finalizer as a fallback, releases the object. getType reads the parameter kind,
 * and the static getters ask the native side for one specific parameter view and wrap it without
 * ownership. Each native call is followed by a check of NativeMethods.ErrorState, which turns a
 * pending native error into a thrown exception.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using ImagingProperties;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision;
public class ICaptureParameterProxy : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable while a native call that receives it is running, so the
  /// finalizer cannot free the object mid-call; it is reset to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; the static getters below create
  /// their wrappers with false.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose calls the native delete.
  /// </summary>
  internal ICaptureParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets a null wrapper reach native calls as a zero handle instead of throwing; a disposed
  /// wrapper also yields a zero handle.
  /// </summary>
  internal static HandleRef GetCPtr(ICaptureParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs the same Dispose path for wrappers that were never disposed, so an owned native object is
  /// still deleted.
  /// </summary>
  ~ICaptureParameterProxy() {
    Dispose();
  }

  /// <summary>
  /// The lock serialises concurrent Dispose calls. Clearing the ownership flag before the delete
  /// means a repeated call cannot delete twice, and the zero handle makes later calls skip the
  /// block.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ICaptureParameterProxy(swigCPtr);
        }
        // Cleared even for non-owning wrappers, so a disposed instance no longer refers to the
        // native object and equals every other disposed wrapper.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Identity is the native address, not the managed reference: two wrappers around the same
  /// pointer compare equal, for example an owning one and one returned by a getter.
  /// </summary>
  public override bool Equals(object obj) {
    bool ret = false;
    ICaptureParameterProxy pParam = obj as ICaptureParameterProxy;
    if (pParam == null) {
	ret = false;
    } else {
	long cpr1 = ICaptureParameterProxy.GetCPtr(this).Handle.ToInt64();
	long cpr2 = ICaptureParameterProxy.GetCPtr(pParam).Handle.ToInt64();
        ret = cpr1 == cpr2;
    }
    return ret;
  }

  public override int GetHashCode() {
    // Uses the same address as Equals, so equal wrappers hash alike; the 64-bit address is
    // narrowed to int.
    return (int)swigCPtr.Handle.ToInt64();
  }   
  

  /// <summary>
  /// The native integer is cast to CaptureParameterTypeProxy without a range check, so a value with
  /// no named member comes back as an unnamed enum value.
  /// </summary>
  public virtual CaptureParameterTypeProxy getType() {
    int ret = NativeMethods.ICaptureParameterProxy_getType(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return (CaptureParameterTypeProxy)ret;
  }

  /// <summary>
  /// A zero pointer from the native call becomes null. Otherwise the result is wrapped with
  /// ownership false, so disposing the returned wrapper never deletes the native object.
  /// </summary>
  public static ICaptureParameterBrightnessProxy getCaptureParameterBrightness(ICaptureParameterProxy iObj) {
    IntPtr cPtr = NativeMethods.getICaptureParameterBrightness(ICaptureParameterProxy.GetCPtr(iObj));
    ICaptureParameterBrightnessProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterBrightnessProxy(cPtr, false);
    // The error check runs after wrapping, so a pending native error throws even when a wrapper
    // was already built; that wrapper is then discarded.
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public static ICaptureParameterFrameProxy getCaptureParameterFrame(ICaptureParameterProxy iObj) {
    IntPtr cPtr = NativeMethods.getICaptureParameterFrame(ICaptureParameterProxy.GetCPtr(iObj));
    ICaptureParameterFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterFrameProxy(cPtr, false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public static ICaptureParameterFrameRateMaximumProxy getCaptureParameterFrameRateMaximum(ICaptureParameterProxy iObj) {
    IntPtr cPtr = NativeMethods.getICaptureParameterFrameRateMaximum(ICaptureParameterProxy.GetCPtr(iObj));
    ICaptureParameterFrameRateMaximumProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterFrameRateMaximumProxy(cPtr, false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public static ICaptureParameterVideoStreamModeProxy getCaptureParameterVideoStreamMode(ICaptureParameterProxy iObj) {
    IntPtr cPtr = NativeMethods.getICaptureParameterVideoStreamMode(ICaptureParameterProxy.GetCPtr(iObj));
    ICaptureParameterVideoStreamModeProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterVideoStreamModeProxy(cPtr, false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public static ICaptureParameterPanoramaOverlapProxy getCaptureParameterPanoramaOverlap(ICaptureParameterProxy iObj) {
    IntPtr cPtr = NativeMethods.getICaptureParameterPanoramaOverlap(ICaptureParameterProxy.GetCPtr(iObj));
    ICaptureParameterPanoramaOverlapProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterPanoramaOverlapProxy(cPtr, false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public static ICaptureParameterImageFormatProxy getCaptureParameterImageFormat(ICaptureParameterProxy iObj) {
    IntPtr cPtr = NativeMethods.getICaptureParameterImageFormat(ICaptureParameterProxy.GetCPtr(iObj));
    ICaptureParameterImageFormatProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterImageFormatProxy(cPtr, false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public static ICaptureParameterImageResolutionProxy getCaptureParameterImageResolution(ICaptureParameterProxy iObj) {
    IntPtr cPtr = NativeMethods.getICaptureParameterImageResolution(ICaptureParameterProxy.GetCPtr(iObj));
    ICaptureParameterImageResolutionProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterImageResolutionProxy(cPtr, false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public static ICaptureParameterOpticalZoomProxy getCaptureParameterOpticalZoom(ICaptureParameterProxy iObj) {
    IntPtr cPtr = NativeMethods.getICaptureParameterOpticalZoom(ICaptureParameterProxy.GetCPtr(iObj));
    ICaptureParameterOpticalZoomProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterOpticalZoomProxy(cPtr, false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public static ICaptureParameterSharpnessProxy getCaptureParameterSharpness(ICaptureParameterProxy iObj) {
    IntPtr cPtr = NativeMethods.getICaptureParameterSharpness(ICaptureParameterProxy.GetCPtr(iObj));
    ICaptureParameterSharpnessProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterSharpnessProxy(cPtr, false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public static ICaptureParameterVideoQualityProxy getCaptureParameterVideoQuality(ICaptureParameterProxy iObj) {
    IntPtr cPtr = NativeMethods.getICaptureParameterVideoQuality(ICaptureParameterProxy.GetCPtr(iObj));
    ICaptureParameterVideoQualityProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterVideoQualityProxy(cPtr, false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public static ICaptureParameterVideoDigitalZoomProxy getCaptureParameterVideoDigitalZoom(ICaptureParameterProxy iObj) {
    IntPtr cPtr = NativeMethods.getICaptureParameterVideoDigitalZoom(ICaptureParameterProxy.GetCPtr(iObj));
    ICaptureParameterVideoDigitalZoomProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterVideoDigitalZoomProxy(cPtr, false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public static ICaptureParameterVideoResolutionProxy getCaptureParameterVideoResolution(ICaptureParameterProxy iObj) {
    IntPtr cPtr = NativeMethods.getICaptureParameterVideoResolution(ICaptureParameterProxy.GetCPtr(iObj));
    ICaptureParameterVideoResolutionProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterVideoResolutionProxy(cPtr, false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each static getter follows these same steps and differs only in its native entry point and
  /// wrapper type. A new getter needs the same false ownership flag and the same trailing error
  /// check.
  /// </summary>
  public static ICaptureParameterWhiteBalanceProxy getCaptureParameterWhiteBalance(ICaptureParameterProxy iObj) {
    IntPtr cPtr = NativeMethods.getICaptureParameterWhiteBalance(ICaptureParameterProxy.GetCPtr(iObj));
    ICaptureParameterWhiteBalanceProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterWhiteBalanceProxy(cPtr, false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

}

}
