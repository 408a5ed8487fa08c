/*
 * Wraps a native JPEG format object that also acts as an IImageFormatProxy. It keeps its own
 * pointer beside the upcast one the base holds. Quality reads and writes go straight to the native
 * object, and ErrorState is checked after each call.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IImageFormatJpegProxy : IImageFormatProxy {
    private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted by the upcast, so the format base and this JPEG wrapper address
  /// the same object through different pointers.
  /// </summary>
  public IImageFormatJpegProxy(IntPtr cPtr, bool cMemoryOwn) : base(global::ImagingProperties.NativeMethods.IImageFormatJpegProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImageFormatJpegProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImageFormatJpegProxy() {
  Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Only this class's pointer is released here. The flag is cleared first, then base.Dispose
      // releases the base view.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::ImagingProperties.NativeMethods.delete_IImageFormatJpegProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // Wrappers are equal only when their JPEG pointers match.
    if (obj is IImageFormatJpegProxy)
      equal = (swigCPtr.Handle == ((IImageFormatJpegProxy)obj).swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public   virtual double getQuality() {
    double result = global::ImagingProperties.NativeMethods.IImageFormatJpegProxy_getQuality(swigCPtr);
    if (global::ImagingProperties.NativeMethods.ErrorState.Pending)
      throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
    return result;
  }

  public   virtual void setQuality(double quality) {
      // The quality value is passed through unchanged. No range is checked on this side, so a
      // native error shows up only through ErrorState.
      global::ImagingProperties.NativeMethods.IImageFormatJpegProxy_setQuality(swigCPtr, quality);
      if (global::ImagingProperties.NativeMethods.ErrorState.Pending)
        throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
  }
}

}
