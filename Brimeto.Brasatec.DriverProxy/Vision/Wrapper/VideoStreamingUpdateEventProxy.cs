/*
 * Wraps a native update-event object behind a handle, throwing any error the native layer reports
 * after each call. The ownership flag decides whether Dispose, also run by the finalizer, deletes
 * the native object.
 */
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class VideoStreamingUpdateEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public VideoStreamingUpdateEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(VideoStreamingUpdateEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VideoStreamingUpdateEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The flag is cleared before deleting, so a later Dispose or finalizer call skips deletion.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeMethods.delete_VideoStreamingUpdateEventProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is VideoStreamingUpdateEventProxy) {
      VideoStreamingUpdateEventProxy p = (VideoStreamingUpdateEventProxy)obj;
      // Equality compares native addresses, so two proxies over one native object are equal.
      equal = (p.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // Truncating the address to int keeps equal proxies' hashes equal.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public VideoStreamingUpdateEventProxy(IImageCaptureProxy imageCapture) : this(NativeMethods.new_VideoStreamingUpdateEventProxy__SWIG_1(IImageCaptureProxy.getCPtr(imageCapture)), true) {
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

  public IImageCaptureProxy getImageCapture() {
    // The capture proxy is built with ownership false, so this proxy never hands it delete rights.
    IImageCaptureProxy ret = new IImageCaptureProxy(NativeMethods.VideoStreamingUpdateEventProxy_getImageCapture(swigCPtr), false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

}

}
