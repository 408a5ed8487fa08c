/*
 * Wraps a native image-format object: each getter passes the stored handle to NativeMethods, then
 * throws the exception held by NativeMethods.ErrorState if one is pending. The cMemoryOwn flag
 * decides whether Dispose deletes the native object; clone returns an owning wrapper, while the
 * JPEG accessor returns a non-owning one.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

/// <summary>
/// Base class containing header information of image descriptor
/// </summary>
public class IImageFormatProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  public IImageFormatProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// A null wrapper maps to a zero handle, so static helpers such as getIImageFormatJpeg can pass
  /// null straight through to native code.
  /// </summary>
  public static HandleRef getCPtr(IImageFormatProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~IImageFormatProxy() {
    Dispose();
  }
  
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native object. The handle is zeroed either way, so a
        // second Dispose, including the finalizer's, skips this block.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IImageFormatProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  
  public override bool Equals(object obj) {
    if (obj == null || !(obj is IImageFormatProxy)) 
      return false;
    return swigCPtr.Handle == ((IImageFormatProxy)obj).swigCPtr.Handle;
  }
  
  public override int GetHashCode() {
    // Keeps only the low 32 bits of the address, so 0x100000010 hashes to 16. Equal handles give
    // equal hashes, which matches Equals.
    return (int)swigCPtr.Handle.ToInt64();
  }
  
  public virtual ImageFormatTypeProxy getFormatType() {
    int ret = NativeMethods.IIF_getFormatType(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return (ImageFormatTypeProxy)ret;
  }
  
  public virtual IImageFormatProxy clone() {
    IntPtr iPtr = NativeMethods.IIF_clone(swigCPtr);
    IImageFormatProxy ret = (iPtr == IntPtr.Zero) ? null : new IImageFormatProxy(iPtr, true);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }
  
  public static IImageFormatJpegProxy getIImageFormatJpeg(IImageFormatProxy iObj) {
    IntPtr cPtr = NativeMethods.IIF_getIImageFormatJpeg(IImageFormatProxy.getCPtr(iObj));
    IImageFormatJpegProxy ret = (cPtr == IntPtr.Zero) ? null : new IImageFormatJpegProxy(cPtr, false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }
}

}
