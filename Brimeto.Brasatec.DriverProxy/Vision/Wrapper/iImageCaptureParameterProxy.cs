/*
 * Wraps a native capture parameter that is also an ICaptureParameterProxy. This class keeps the
 * original pointer, and the base keeps the upcast one. Dispose releases the derived object first
 * and then the base.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IImageCaptureParameterProxy : ICaptureParameterProxy {
    private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by the upcast, so base and derived wrappers may hold
  /// different native addresses.
  /// </summary>
  internal IImageCaptureParameterProxy(IntPtr cPtr, bool cMemoryOwn) : base(global::ImagingProperties.NativeMethods.IImageCaptureParameterProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the derived pointer, not the upcast one the base holds. A null wrapper gives a zero
  /// handle.
  /// </summary>
  internal static HandleRef getCPtr2(IImageCaptureParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImageCaptureParameterProxy() {
  Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // This is the inherited ownership flag, so it is already false when base.Dispose runs
          // below.
          swigCMemOwn = false;
          global::ImagingProperties.NativeMethods.delete_IImageCaptureParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // Compares only the derived pointers. Objects that are not of this type are never equal.
    if (obj is IImageCaptureParameterProxy)
      equal = (swigCPtr.Handle == ((IImageCaptureParameterProxy)obj).swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
}

}
