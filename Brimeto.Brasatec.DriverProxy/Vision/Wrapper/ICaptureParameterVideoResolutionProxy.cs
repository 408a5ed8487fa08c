/*
 * Wraps a native video-resolution capture parameter, exposing the list of supported resolutions, a
 * support check and get/set of the current value. Enum values cross the native boundary as int and
 * are cast back on return. Construction stores the pointer in a HandleRef. Dispose frees the
 * native object only if this wrapper owns it and then chains to the base. Every native call is
 * followed by a check of NativeMethods.ErrorState.
 */
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class ICaptureParameterVideoResolutionProxy : IVideoCaptureParameterProxy {
  private HandleRef swigCPtr;

  public ICaptureParameterVideoResolutionProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.SWIGICaptureParameterVideoResolutionProxyUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterVideoResolutionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterVideoResolutionProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A zero handle means the wrapper was already disposed, so a repeated Dispose, or the
      // finalizer after an explicit Dispose, skips the native delete.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ICaptureParameterVideoResolutionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

   public override bool Equals(System.Object obj) {
            bool equal = false;
            if (obj is ICaptureParameterVideoResolutionProxy)
                equal = (((ICaptureParameterVideoResolutionProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
            return equal;
        }
        
        public override int GetHashCode() {
            // The hash takes the low 32 bits of the native address. Wrappers that Equals treats as
            // equal point at the same native object, so they always hash alike.
            return (int)this.swigCPtr.Handle.ToInt64();
        }

  public virtual ResolutionVector listSupportedResolutions() {
    ResolutionVector ret = new ResolutionVector(NativeMethods.ICaptureParameterVideoResolutionProxy_listSupportedResolutions(swigCPtr), true);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual bool isSupported(ResolutionProxy videoResolution) {
    bool ret = NativeMethods.ICaptureParameterVideoResolutionProxy_isSupported(swigCPtr, (int)videoResolution);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual ResolutionProxy getResolution() {
    ResolutionProxy ret = (ResolutionProxy)NativeMethods.ICaptureParameterVideoResolutionProxy_getResolution(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual void setResolution(ResolutionProxy resolution) {
    NativeMethods.ICaptureParameterVideoResolutionProxy_setResolution(swigCPtr, (int)resolution);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

}

}
