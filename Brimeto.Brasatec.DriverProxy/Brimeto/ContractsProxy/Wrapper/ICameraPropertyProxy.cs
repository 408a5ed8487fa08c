namespace Brimeto.ContractsProxy.Wrapper {

using System;
using System.Runtime.InteropServices;
using ImagingProperties;

/// <summary>
/// Wraps the native camera specification of a camera.
/// </summary>
public class ICameraPropertyProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; pass false when the native side
  /// keeps ownership.
  /// </summary>
  public ICameraPropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native code gets a null pointer.
  /// </summary>
  public static HandleRef getCPtr(ICameraPropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraPropertyProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ICameraPropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual double getPixelSize() {
    double ret = NativeMethods.ICameraPropertyProxy_getPixelSize(swigCPtr);
    // Native errors are held in ErrorState; the returned value is dropped when one is pending.
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }
}

}
