/*
 * Wraps a native camera-specification property and converts it into a contracts-layer
 * ICameraPropertyProxy. The base class gets a converted pointer and the raw one is kept here. The
 * native object is deleted only while the shared ownership flag is set, and two wrappers are equal
 * when their native addresses match.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

/// <summary>
/// contains camera specification information e.g. image sensor size
/// </summary>
public class IImagePropertyCameraSpecsProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;
  
  /// <summary>
  /// IIpCamSpecs_SWIGUpcast converts the pointer before it reaches the base constructor; swigCPtr
  /// keeps the original pointer for the IIpCamSpecs_ calls.
  /// </summary>
  public IImagePropertyCameraSpecsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IIpCamSpecs_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static new HandleRef getCPtr(IImagePropertyCameraSpecsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~IImagePropertyCameraSpecsProxy() {
    Dispose();
  }
  
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IImagePropertyCameraSpecsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  public override bool Equals(object obj) {
    if (obj == null || !(obj is IImagePropertyCameraSpecsProxy)) 
      return false;
    return swigCPtr.Handle == ((IImagePropertyCameraSpecsProxy)obj).swigCPtr.Handle;
  }
  
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
  
  /// <summary>
  /// A null argument is allowed because getCPtr turns it into a zero handle. The result is created
  /// with cMemoryOwn false, and a zero pointer from native code yields null.
  /// </summary>
  public static Brimeto.ContractsProxy.Wrapper.ICameraPropertyProxy getContractProperty(IImagePropertyCameraSpecsProxy iObj) {
    IntPtr cPtr = NativeMethods.IIpCamSpecs_getContractProperty(IImagePropertyCameraSpecsProxy.getCPtr(iObj));
    Brimeto.ContractsProxy.Wrapper.ICameraPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.ContractsProxy.Wrapper.ICameraPropertyProxy(cPtr, false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }
}

}
