/*
 * Wraps a native video-quality capture parameter so managed code can read and write it as a
 * double. The constructor hands an upcast pointer to the base wrapper and keeps the raw pointer
 * for its own calls. Dispose frees the native object only when this wrapper owns it, then lets the
 * base wrapper release its side. Each accessor calls the native function and then throws any error
 * the native side left pending.
 */
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class ICaptureParameterVideoQualityProxy : ICaptureParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base wrapper receives the pointer converted to the base type, while swigCPtr keeps the
  /// original pointer that this class's own native calls use.
  /// </summary>
  public ICaptureParameterVideoQualityProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.SWIGICaptureParameterVideoQualityProxyUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterVideoQualityProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterVideoQualityProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ICaptureParameterVideoQualityProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

   public override bool Equals(System.Object obj) {
            bool equal = false;
            if (obj is ICaptureParameterVideoQualityProxy)
                equal = (((ICaptureParameterVideoQualityProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
            return equal;
        }
        
        public override int GetHashCode() {
            return (int)this.swigCPtr.Handle.ToInt64();
        }

  public virtual double getVideoQuality() {
    double ret = NativeMethods.ICaptureParameterVideoQualityProxy_getVideoQuality(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual void setVideoQuality(double quality) {
    NativeMethods.ICaptureParameterVideoQualityProxy_setVideoQuality(swigCPtr, quality);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

}

}
