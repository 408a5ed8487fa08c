/*
 * Exposes a native exposure-compensation property as a double, using the same pointer ownership
 * and disposal scheme as the other property wrappers.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

/// <summary>
/// contains the current exposure compensation value
/// </summary>
public class IImagePropertyExposureCompensationProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;
  
  /// <summary>
  /// IIPEC_SWIGUpcast adjusts the pointer for the base class; the unadjusted pointer stays in
  /// swigCPtr.
  /// </summary>
  public IImagePropertyExposureCompensationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IIPEC_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static new HandleRef getCPtr(IImagePropertyExposureCompensationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  /// <summary>
  /// Runs Dispose on finalization, so an owning wrapper that was never disposed still deletes its
  /// native object.
  /// </summary>
  ~IImagePropertyExposureCompensationProxy() {
    Dispose();
  }
  
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IImagePropertyExposureCompensationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  public override bool Equals(object obj) {
    // Two wrappers are equal only when they point at the same native object, even if they were
    // created separately.
    if (obj == null || !(obj is IImagePropertyExposureCompensationProxy)) 
      return false;
    return swigCPtr.Handle == ((IImagePropertyExposureCompensationProxy)obj).swigCPtr.Handle;
  }
  
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
  
  /// <summary>
  /// A pending native error is thrown right after the call, so ret is not returned when an error is
  /// set.
  /// </summary>
  public virtual double getExposureValue() {
    double ret = NativeMethods.IIPEC_getExposureValue(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }
}

}
