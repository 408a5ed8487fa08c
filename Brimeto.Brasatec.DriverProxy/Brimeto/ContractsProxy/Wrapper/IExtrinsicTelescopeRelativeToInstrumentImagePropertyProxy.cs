namespace Brimeto.ContractsProxy.Wrapper {

using System;
using System.Runtime.InteropServices;
using ImagingProperties;

/// <summary>
/// Wraps the native position and rotation of the telescope relative to the instrument.
/// </summary>
public class IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper alive for the length of each native call, so finalization cannot
  /// free the object mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false the native object belongs to someone else and Dispose will not delete
  /// it.
  /// </summary>
  public IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Falls back to Dispose, so an owned native object is freed when the wrapper is collected
  /// undisposed.
  /// </summary>
  ~IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy() {
    Dispose();
  }

  /// <summary>
  /// The handle is zeroed after the first call, so later calls are no-ops; clearing the ownership
  /// flag first means the delete runs at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual double getPositionX() {
    // Each native call is followed by an ErrorState check; a pending error is thrown here and the
    // returned value is discarded.
    double ret = NativeMethods.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionX(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getPositionY() {
    double ret = NativeMethods.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionY(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getPositionZ() {
    double ret = NativeMethods.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionZ(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getRotationX() {
    double ret = NativeMethods.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationX(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getRotationY() {
    double ret = NativeMethods.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationY(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getRotationZ() {
    double ret = NativeMethods.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationZ(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }
}

}
