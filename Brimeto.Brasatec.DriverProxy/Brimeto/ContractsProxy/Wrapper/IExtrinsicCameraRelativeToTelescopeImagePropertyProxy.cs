namespace Brimeto.ContractsProxy.Wrapper {

using System;
using System.Runtime.InteropServices;
using ImagingProperties;

/// <summary>
/// Wraps the native position and rotation of a camera relative to the telescope.
/// </summary>
public class IExtrinsicCameraRelativeToTelescopeImagePropertyProxy : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable while a native call runs, so the finalizer cannot
  /// delete the object in the middle of that call.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Pass cMemoryOwn as true only when this wrapper should delete the native object; with false,
  /// Dispose just forgets the pointer.
  /// </summary>
  public IExtrinsicCameraRelativeToTelescopeImagePropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IExtrinsicCameraRelativeToTelescopeImagePropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same Dispose, so an owned native object is freed even when Dispose is
  /// never called.
  /// </summary>
  ~IExtrinsicCameraRelativeToTelescopeImagePropertyProxy() {
    Dispose();
  }

  /// <summary>
  /// Repeat calls do nothing once the handle is zero. The ownership flag is cleared before the
  /// delete, so the object is deleted at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual double getCameraPositionX() {
    // Native errors are recorded in ErrorState, not thrown across the native boundary; the check
    // right after the call turns a pending error into a managed exception.
    double ret = NativeMethods.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionX(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getCameraPositionY() {
    double ret = NativeMethods.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionY(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getCameraPositionZ() {
    double ret = NativeMethods.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionZ(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getCameraRotationX() {
    double ret = NativeMethods.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationX(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getCameraRotationY() {
    double ret = NativeMethods.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationY(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getCameraRotationZ() {
    double ret = NativeMethods.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationZ(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }
}

}
