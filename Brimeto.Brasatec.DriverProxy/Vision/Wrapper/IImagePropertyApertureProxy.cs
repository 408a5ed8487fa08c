/*
 * Exposes a native aperture property as an IImagingPropertyProxy subclass, reading the focal
 * number through NativeMethods and raising any pending native error.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

/// <summary>
/// contains the camera aperture
/// </summary>
public class IImagePropertyApertureProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;
  
  /// <summary>
  /// The base receives the pointer converted by IIPA_SWIGUpcast, while this class keeps the
  /// unconverted one for its own native calls. Both share one ownership flag.
  /// </summary>
  public IImagePropertyApertureProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IIPA_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static new HandleRef getCPtr(IImagePropertyApertureProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~IImagePropertyApertureProxy() {
    Dispose();
  }
  
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so base.Dispose below sees the wrapper as
          // non-owning.
          swigCMemOwn = false;
          NativeMethods.delete_IImagePropertyApertureProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  public override bool Equals(object obj) {
    if (obj == null || !(obj is IImagePropertyApertureProxy)) 
      return false;
    return swigCPtr.Handle == ((IImagePropertyApertureProxy)obj).swigCPtr.Handle;
  }
  
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
  
  /// <summary>
  /// The value is read from native code on every call and is not cached.
  /// </summary>
  public virtual double getFocalNumber() {
    double ret = NativeMethods.IIPA_getFocalNumber(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }
}

}
