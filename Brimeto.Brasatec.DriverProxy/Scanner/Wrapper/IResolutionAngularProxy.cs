/*
 * Wraps a native angular scan resolution, extending the scan resolution wrapper with spherical
 * angle values. The interval can be read and set, and the minimum and maximum resolutions can be
 * read, each as a SphericalAnglesProxy. Each getter wraps the native result in a new wrapper
 * marked as owner. Every call checks NativeBindings.ErrorState afterwards and throws any pending
 * error.
 */
using System;
using System.Runtime.InteropServices;
using App.Scanning;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

public class IResolutionAngularProxy : IScanResolutionProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer, and swigCPtr keeps the pointer used for the angular
  /// calls below.
  /// </summary>
  internal IResolutionAngularProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IResolutionAngularProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IResolutionAngularProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IResolutionAngularProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IResolutionAngularProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IResolutionAngularProxy) {
      equal = (((IResolutionAngularProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  /// <summary>
  /// The hash comes from the native address, which matches Equals; on 64-bit the address is cut to
  /// its low 32 bits.
  /// </summary>
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy getIntervalInRadian() {
    // Each call yields a new wrapper with ownership true, so callers get a separate object to
    // dispose every time.
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy ret = new Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy(NativeBindings.IResolutionAngularProxy_getIntervalInRadian(swigCPtr), true);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual void setIntervalInRadian(Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy intervalInRadian) {
    // A null argument is passed as a zero handle through getCPtr.
    NativeBindings.IResolutionAngularProxy_setIntervalInRadian(swigCPtr, Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy.getCPtr(intervalInRadian));
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy getResolutionMin() {
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy ret = new Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy(NativeBindings.IResolutionAngularProxy_getResolutionMin(swigCPtr), true);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy getResolutionMax() {
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy ret = new Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy(NativeBindings.IResolutionAngularProxy_getResolutionMax(swigCPtr), true);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

}

}
