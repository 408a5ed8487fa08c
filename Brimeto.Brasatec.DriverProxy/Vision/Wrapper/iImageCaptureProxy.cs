/*
 * Wraps a native image capture that is also an ICaptureProxy. It reads the image buffer, size,
 * format, timestamp and typed properties through a pointer kept apart from the upcast one the base
 * holds. After each native call ErrorState is checked and a pending error is thrown. Wrappers
 * returned for properties, or converted from a general capture, do not own their native objects.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IImageCaptureProxy : ICaptureProxy {
    private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the upcast; this class keeps the original pointer for its
  /// own calls.
  /// </summary>
  public IImageCaptureProxy(IntPtr cPtr, bool cMemoryOwn) : base(global::ImagingProperties.NativeMethods.IImageCaptureProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImageCaptureProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImageCaptureProxy() {
  Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The inherited flag is cleared before the delete, so base.Dispose sees it already
          // false.
          global::ImagingProperties.NativeMethods.delete_IImageCaptureProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IImageCaptureProxy)
      equal = (swigCPtr.Handle == ((IImageCaptureProxy)obj).swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public   virtual int getStreamLength() {
    int result = global::ImagingProperties.NativeMethods.IImageCaptureProxy_getStreamLength(swigCPtr);
    if (global::ImagingProperties.NativeMethods.ErrorState.Pending)
      throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
    return result;
  }

  /// <summary>
  /// Copies the image data into the buffer, at most its length, and returns the number of bytes
  /// copied.
  /// </summary>
  public   virtual int getStream(byte[] stream) {
    // A null buffer throws before the native call, because its Length is read first.
    int result = global::ImagingProperties.NativeMethods.IImageCaptureProxy_getStream(swigCPtr, stream, stream.Length);
    if (global::ImagingProperties.NativeMethods.ErrorState.Pending)
      throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
    return result;
  }

  public   virtual uint getWidth() {
    uint result = global::ImagingProperties.NativeMethods.IImageCaptureProxy_getWidth(swigCPtr);
    if (global::ImagingProperties.NativeMethods.ErrorState.Pending)
      throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
    return result;
  }

  public   virtual uint getHeight() {
    uint result = global::ImagingProperties.NativeMethods.IImageCaptureProxy_getHeight(swigCPtr);
    if (global::ImagingProperties.NativeMethods.ErrorState.Pending)
      throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
    return result;
  }

  public   virtual ImageFormatTypeProxy getFormat() {
    int result = global::ImagingProperties.NativeMethods.IImageCaptureProxy_getFormat(swigCPtr);
    if (global::ImagingProperties.NativeMethods.ErrorState.Pending)
      throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
    return (ImageFormatTypeProxy)result;
  }

  public   virtual long getTimeStamp() {
    long result = global::ImagingProperties.NativeMethods.IImageCaptureProxy_getTimeStamp(swigCPtr);
    if (global::ImagingProperties.NativeMethods.ErrorState.Pending)
      throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
    return result;
  }

  public   virtual bool hasProperty(ImagingPropertyTypeProxy type) {
    // The enum is passed to the native side as its int value.
    bool result = global::ImagingProperties.NativeMethods.IImageCaptureProxy_hasProperty(swigCPtr, (int)type);
    if (global::ImagingProperties.NativeMethods.ErrorState.Pending)
      throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
    return result;
  }

  public   virtual IImagingPropertyProxy getProperty(ImagingPropertyTypeProxy type) {
    IntPtr cPtr = global::ImagingProperties.NativeMethods.IImageCaptureProxy_getProperty(swigCPtr, (int)type);
    // The result does not own the property. A missing property, or a zero pointer, gives null.
    IImagingPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagingPropertyProxy(cPtr, false);
    if (global::ImagingProperties.NativeMethods.ErrorState.Pending)
      throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the native side for the image capture view of a general capture. A null argument is
  /// passed as a zero handle. A zero result gives null, so the call can serve as a type test.
  /// </summary>
  public static IImageCaptureProxy getIImageCapture(ICaptureProxy iObj) {
    IntPtr cPtr = global::ImagingProperties.NativeMethods.getIImageCapture(ICaptureProxy.getCPtr(iObj));
    // Created without ownership, so disposing the result leaves the native object for its owner to
    // delete.
    IImageCaptureProxy ret = (cPtr == IntPtr.Zero) ? null : new IImageCaptureProxy(cPtr, false);
    if (global::ImagingProperties.NativeMethods.ErrorState.Pending)
      throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
    return ret;
  }
}

}
