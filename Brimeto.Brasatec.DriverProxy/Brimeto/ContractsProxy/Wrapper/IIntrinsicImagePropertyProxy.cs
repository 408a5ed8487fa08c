namespace Brimeto.ContractsProxy.Wrapper {

using System;
using System.Runtime.InteropServices;
using ImagingProperties;

/// <summary>
/// Wraps the native intrinsic (lens geometry) property of a camera, in pixels.
/// </summary>
public class IIntrinsicImagePropertyProxy : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper alive across each native call, so finalization cannot free the
  /// object during one.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn true makes Dispose delete the native object; false leaves it to its owner.
  /// </summary>
  public IIntrinsicImagePropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IIntrinsicImagePropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Dispose runs from here too, so an owned native object is freed even without an explicit
  /// Dispose.
  /// </summary>
  ~IIntrinsicImagePropertyProxy() {
    Dispose();
  }

  /// <summary>
  /// Repeat calls are no-ops once the handle is zero, and the flag is reset before deleting, so one
  /// delete at most.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IIntrinsicImagePropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual int getWidthInPixel() {
    // A failed native call leaves an error in ErrorState; it is thrown here and the value is
    // discarded.
    int ret = NativeMethods.IIntrinsicImagePropertyProxy_getWidthInPixel(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual int getHeightInPixel() {
    int ret = NativeMethods.IIntrinsicImagePropertyProxy_getHeightInPixel(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getPrincipalDistanceInPixel() {
    double ret = NativeMethods.IIntrinsicImagePropertyProxy_getPrincipalDistanceInPixel(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getPrincipalPointColumnInPixel() {
    double ret = NativeMethods.IIntrinsicImagePropertyProxy_getPrincipalPointColumnInPixel(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getPrincipalPointRowInPixel() {
    double ret = NativeMethods.IIntrinsicImagePropertyProxy_getPrincipalPointRowInPixel(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }
}

}
