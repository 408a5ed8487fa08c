namespace Brimeto.ContractsProxy.Wrapper {

using System;
using System.Runtime.InteropServices;
using ImagingProperties;

/// <summary>
/// Wraps the native image size and the source rectangle it is cropped from, in pixels.
/// </summary>
public class IIntrinsicCroppingPropertyProxy : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, keeping it from collection while a native
  /// call uses it.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn true makes this wrapper responsible for deleting the native object in Dispose.
  /// </summary>
  public IIntrinsicCroppingPropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IIntrinsicCroppingPropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose if the caller never did; an owned native object is then freed on collection.
  /// </summary>
  ~IIntrinsicCroppingPropertyProxy() {
    Dispose();
  }

  /// <summary>
  /// Safe to call again: the handle is zero after the first call. The flag is reset before the
  /// delete, so the delete happens only once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IIntrinsicCroppingPropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual int getImageWidth() {
    // Errors from the native side are left in ErrorState; checking right after the call throws
    // them here instead of returning the value.
    int ret = NativeMethods.IIntrinsicCroppingPropertyProxy_getImageWidth(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual int getImageHeight() {
    int ret = NativeMethods.IIntrinsicCroppingPropertyProxy_getImageHeight(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual int getSourceColumnInPixel() {
    int ret = NativeMethods.IIntrinsicCroppingPropertyProxy_getSourceColumnInPixel(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual int getSourceRowInPixel() {
    int ret = NativeMethods.IIntrinsicCroppingPropertyProxy_getSourceRowInPixel(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual int getSourceWidthInPixel() {
    int ret = NativeMethods.IIntrinsicCroppingPropertyProxy_getSourceWidthInPixel(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual int getSourceHeightInPixel() {
    int ret = NativeMethods.IIntrinsicCroppingPropertyProxy_getSourceHeightInPixel(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }
}

}
