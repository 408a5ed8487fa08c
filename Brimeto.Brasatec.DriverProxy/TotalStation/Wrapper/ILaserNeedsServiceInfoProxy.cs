/*
 * Wraps a native needs-service info object, holding its pointer alongside the upcast pointer
 * passed to IBoolServiceInfo. Dispose runs from user code or the finalizer. It deletes the native
 * object only when owned and clears the handle before chaining to the base Dispose. Two wrappers
 * compare equal when they hold the same native address.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class ILaserNeedsServiceInfoProxy : IBoolServiceInfo {
  private HandleRef swigCPtr;

  internal ILaserNeedsServiceInfoProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.ILaserNeedsServiceInfoProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNeedsServiceCPtr(ILaserNeedsServiceInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILaserNeedsServiceInfoProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete, so a later Dispose call cannot delete the same
        // native object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ILaserNeedsServiceInfoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(System.Object obj) {
    if (obj == null)
      return false;
    if (!(obj is ILaserNeedsServiceInfoProxy))
      return false;

    ILaserNeedsServiceInfoProxy o = (ILaserNeedsServiceInfoProxy)obj;
    return ((long)this.swigCPtr.Handle == (long)o.swigCPtr.Handle);
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }
}

}
