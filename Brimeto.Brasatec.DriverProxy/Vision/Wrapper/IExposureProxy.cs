/*
 * Base wrapper for a native exposure object, holding the native pointer and whether this proxy
 * owns it. Derived exposure proxies keep their own pointer and call this Dispose last.
 * getExposureType asks the native side which kind of exposure the object is and raises any pending
 * native error as an exception.
 */
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IExposureProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IExposureProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IExposureProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IExposureProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IExposureProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Compares native addresses, so two proxies over one native object are equal. Any two disposed
  /// proxies both hold zero, so they compare equal too.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IExposureProxy)
      equal = (swigCPtr.Handle == ((IExposureProxy)obj).swigCPtr.Handle);
    return equal;
  }
  
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual ExposureTypeProxy getExposureType() {
    ExposureTypeProxy ret = (ExposureTypeProxy)NativeMethods.IExposureProxy_getExposureType(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

}

}
