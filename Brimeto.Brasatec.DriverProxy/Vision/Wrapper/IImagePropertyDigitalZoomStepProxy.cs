/*
 * Reads the current digital zoom step from a native property object, with the same ownership,
 * disposal and address-based equality rules as the other IImagingPropertyProxy wrappers.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

/// <summary>
/// contains the current digital zoom step
/// </summary>
public class IImagePropertyDigitalZoomStepProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;
  
  /// <summary>
  /// Base and derived hold different views of one object: the base gets the IIPDZS_SWIGUpcast
  /// result, while swigCPtr keeps the raw pointer.
  /// </summary>
  public IImagePropertyDigitalZoomStepProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IIPDZS_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static new HandleRef getCPtr(IImagePropertyDigitalZoomStepProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~IImagePropertyDigitalZoomStepProxy() {
    Dispose();
  }
  
  public override void Dispose() {
    // Locking on the instance serializes an explicit Dispose and the finalizer, and base.Dispose
    // runs inside the same lock.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IImagePropertyDigitalZoomStepProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  public override bool Equals(object obj) {
    if (obj == null || !(obj is IImagePropertyDigitalZoomStepProxy)) 
      return false;
    return swigCPtr.Handle == ((IImagePropertyDigitalZoomStepProxy)obj).swigCPtr.Handle;
  }
  
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
  
  /// <summary>
  /// Returns the step exactly as native code reports it; no range is checked here.
  /// </summary>
  public virtual int getZoomStep() {
    int ret = NativeMethods.IIPDZS_getZoomStep(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }
}

}
