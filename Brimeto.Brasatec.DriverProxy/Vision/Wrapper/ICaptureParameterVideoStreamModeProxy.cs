/*
 * Wraps a native video stream mode capture parameter: callers can list the modes the native side
 * reports, test one mode, and read or change the active mode. Each call passes swigCPtr, whose
 * HandleRef keeps this wrapper reachable until the native call returns, so the finalizer cannot
 * free the object mid-call. A native failure does not come back as a return code; it is left
 * pending in NativeMethods.ErrorState and thrown right after the call.
 */
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class ICaptureParameterVideoStreamModeProxy : IVideoCaptureParameterProxy {
  private HandleRef swigCPtr;

  public ICaptureParameterVideoStreamModeProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.SWIGICaptureParameterVideoStreamModeProxyUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterVideoStreamModeProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterVideoStreamModeProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Clearing swigCMemOwn before the delete call keeps a second Dispose from deleting the
        // same native object again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ICaptureParameterVideoStreamModeProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

   public override bool Equals(System.Object obj) {
            bool equal = false;
            if (obj is ICaptureParameterVideoStreamModeProxy)
                equal = (((ICaptureParameterVideoStreamModeProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
            return equal;
        }
        
        public override int GetHashCode() {
            return (int)this.swigCPtr.Handle.ToInt64();
        }

  public virtual VideoStreamModeVector listSupportedVideoStreamModes() {
    // The returned native list is wrapped with its ownership flag set to true, handing the new
    // vector the job of releasing it.
    VideoStreamModeVector ret = new VideoStreamModeVector(NativeMethods.ICaptureParameterVideoStreamModeProxy_listSupportedVideoStreamModes(swigCPtr), true);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual bool isSupported(VideoStreamModeProxy videoStreamMode) {
    bool ret = NativeMethods.ICaptureParameterVideoStreamModeProxy_isSupported(swigCPtr, (int)videoStreamMode);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual VideoStreamModeProxy getVideoStreamMode() {
    // Casting an int to an enum never fails in C#, so a value with no named VideoStreamModeProxy
    // member is returned as is.
    VideoStreamModeProxy ret = (VideoStreamModeProxy)NativeMethods.ICaptureParameterVideoStreamModeProxy_getVideoStreamMode(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual void setVideoStreamMode(VideoStreamModeProxy videoStreamMode) {
    NativeMethods.ICaptureParameterVideoStreamModeProxy_setVideoStreamMode(swigCPtr, (int)videoStreamMode);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

}

}
