/*
 * Wraps a native image update event that is built from a capture proxy and returns that capture
 * through getImage. After each native call, NativeMethods.ErrorState is checked so that a native
 * failure becomes a managed exception. The wrapper frees the native event on Dispose or
 * finalization only if it owns it, and the public constructor gives it ownership.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using NativeMethods = global::ImagingProperties.NativeMethods;

public class ImageUpdateEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ImageUpdateEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ImageUpdateEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ImageUpdateEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ImageUpdateEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(Object obj) {
    ImageUpdateEventProxy other = obj as ImageUpdateEventProxy;
    if (other == null) return false;
    return other.swigCPtr.Handle == swigCPtr.Handle;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The capture's pointer goes to native code, or a zero pointer if image is null, and the new
  /// native event is owned by this wrapper.
  /// </summary>
  public ImageUpdateEventProxy(IImageCaptureProxy image) : this(NativeMethods.new_ImageUpdateEventProxy(IImageCaptureProxy.getCPtr(image)), true) {
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

  public IImageCaptureProxy getImage() {
    // The returned capture wrapper has no ownership, so disposing it never deletes the image. Each
    // call builds a new wrapper, which equals earlier ones because equality compares pointers.
    IImageCaptureProxy ret = new IImageCaptureProxy(NativeMethods.ImageUpdateEventProxy_getImage(swigCPtr), false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

}

}
