namespace Brimeto.ContractsProxy.Wrapper {

using System;
using System.Runtime.InteropServices;
using ImagingProperties;

/// <summary>
/// Wraps the native lens type and distortion coefficients of a camera.
/// </summary>
public class IIntrinsicDistortionImagePropertyProxy : IDisposable {
  /// <summary>
  /// HandleRef holds this wrapper reachable during native calls so the finalizer cannot delete the
  /// object while one runs.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn states ownership: true means Dispose deletes the native object, false means it only
  /// drops the pointer.
  /// </summary>
  public IIntrinsicDistortionImagePropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IIntrinsicDistortionImagePropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Calls Dispose, so an owned native object is still freed when the wrapper is collected without
  /// being disposed.
  /// </summary>
  ~IIntrinsicDistortionImagePropertyProxy() {
    Dispose();
  }

  /// <summary>
  /// Once the handle is zero further calls do nothing, and the ownership flag is cleared before the
  /// delete, so deletion happens once at most.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IIntrinsicDistortionImagePropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returns the lens as a raw int; IntrinsicDistortionProperty casts it to LensType.
  /// </summary>
  public virtual int getLens() {
    // A pending ErrorState means the native call failed; the check throws it and the returned
    // number is not used.
    int ret = NativeMethods.IIntrinsicDistortionImagePropertyProxy_getLens(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getAngularMagnification() {
    double ret = NativeMethods.IIntrinsicDistortionImagePropertyProxy_getAngularMagnification(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getSymmetric2() {
    double ret = NativeMethods.IIntrinsicDistortionImagePropertyProxy_getSymmetric2(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getSymmetric4() {
    double ret = NativeMethods.IIntrinsicDistortionImagePropertyProxy_getSymmetric4(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getSymmetric6() {
    double ret = NativeMethods.IIntrinsicDistortionImagePropertyProxy_getSymmetric6(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getSymmetric8() {
    double ret = NativeMethods.IIntrinsicDistortionImagePropertyProxy_getSymmetric8(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getAsymmetricRow() {
    double ret = NativeMethods.IIntrinsicDistortionImagePropertyProxy_getAsymmetricRow(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getAsymmetricCol() {
    double ret = NativeMethods.IIntrinsicDistortionImagePropertyProxy_getAsymmetricCol(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }
}

}
