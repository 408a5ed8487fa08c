/*
 * Wraps a native capture-property object under ICaptureProxy, adding only handle-based equality
 * and a Dispose that refuses to delete the native object.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

public class IImagePropertyCaptureProxy : ICaptureProxy {
  private HandleRef swigCPtr;
  
  public IImagePropertyCaptureProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IIPC_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  public static new HandleRef getCPtr(IImagePropertyCaptureProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // An owning wrapper throws here because the native destructor cannot be called. The flag
          // is cleared first, so a second Dispose skips this throw, zeroes the handle and reaches
          // base.Dispose.
          throw new System.MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  public override bool Equals(object obj) {
    if (obj == null || !(obj is IImagePropertyCaptureProxy)) 
      return false;
    return swigCPtr.Handle == ((IImagePropertyCaptureProxy)obj).swigCPtr.Handle;
  }
  
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
}

}
