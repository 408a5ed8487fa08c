/*
 * Wraps a native frame decoder through a pointer held in a HandleRef and forwards each call to
 * ImagingProperties.NativeMethods with that pointer. After each native call the shared ErrorState
 * is checked, and a pending error is rethrown as a managed exception. The native object is deleted
 * on Dispose or finalization only if this wrapper was created as its owner.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IFrameDecoderProxy :  IDisposable {
    /// <summary>
    /// HandleRef keeps this wrapper alive until each platform invoke call that receives it returns.
    /// </summary>
    private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. It is cleared before the delete, so a second
  /// Dispose cannot delete again.
  /// </summary>
  protected bool swigCMemOwn;

  public IFrameDecoderProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IFrameDecoderProxy obj) {
    // A null wrapper maps to a zero handle, which the native side receives as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFrameDecoderProxy() {
  Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle makes a repeated Dispose skip the native delete. Later calls then pass a
      // zero pointer.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ImagingProperties.NativeMethods.delete_IFrameDecoderProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IFrameDecoderProxy)
      equal = (swigCPtr.Handle == ((IFrameDecoderProxy)obj).swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    // In the default unchecked context only the low 32 bits of the address are kept, so
    // 0x100000010 hashes to 16. Equal addresses still give equal hashes.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public   virtual FrameDecoderTypeProxy Type() {
    int result = ImagingProperties.NativeMethods.IFrameDecoderProxy_Type(swigCPtr);
    if (global::ImagingProperties.NativeMethods.ErrorState.Pending)
      throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
    // The cast does not check that the native value names a defined enum member.
    return (FrameDecoderTypeProxy)result;
  }

  public   virtual void InitDecoder(int width, int height) {
      global::ImagingProperties.NativeMethods.IFrameDecoderProxy_InitDecoder(swigCPtr, width, height);
      if (global::ImagingProperties.NativeMethods.ErrorState.Pending)
        throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
  }

  /// <summary>
  /// Hands an encoded frame and the output buffer to the native decoder, with their lengths, and
  /// returns the number of decoded bytes written to the output buffer.
  /// </summary>
  public   virtual int DecodeFrame(byte[] frame, byte[] decodedFrame) {
    // A null buffer throws before the native call, because its Length is read first.
    int result = global::ImagingProperties.NativeMethods.IFrameDecoderProxy_DecodeFrame(swigCPtr, frame, frame.Length, decodedFrame, decodedFrame.Length);
    if (global::ImagingProperties.NativeMethods.ErrorState.Pending)
      throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
    return result;
  }

  public   virtual void CloseDecoder() {
      global::ImagingProperties.NativeMethods.IFrameDecoderProxy_CloseDecoder(swigCPtr);
      if (global::ImagingProperties.NativeMethods.ErrorState.Pending)
        throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
  }
}

}
