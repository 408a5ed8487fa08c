/*
 * Wraps a native 360-degree prism target and adds lock-mode access on top of its base prism
 * wrapper. After each native call it checks NativeMethods.PendingException and throws any error
 * the native side recorded, in place of the result. Lifetime and equality work by native handle,
 * as in the sibling wrappers.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;
using global::AutolockCalibrationBridge;

public class IPrism360DegreeTargetProxy : IPrismWithSizeTargetProxy
 {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base receives the upcast pointer, while this class keeps the original cPtr for its own
  /// lock-mode calls and its delete.
  /// </summary>
  internal IPrism360DegreeTargetProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IPrism360DegreeTargetProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass null through to native calls.
  /// </summary>
  internal static HandleRef GetTargetHandle(IPrism360DegreeTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPrism360DegreeTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock (this) {
      if (this.swigCPtr.Handle != IntPtr.Zero && this.swigCMemOwnDerived) {
        this.swigCMemOwnDerived = false;
        NativeMethods.delete_IPrism360DegreeTargetProxy(this.swigCPtr);
      }
      this.swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IPrism360DegreeTargetProxy) {
      IntPtr otherCPtr = ((IPrism360DegreeTargetProxy)obj).swigCPtr.Handle;
      // Equality is by native address: two wrappers around the same native object are equal, and a
      // null or differently typed argument gives false.
      equal = (otherCPtr.ToInt64() == this.swigCPtr.Handle.ToInt64());
    } else {
      equal = false;
    }
    return equal;
  }

  public override int GetHashCode()
   {
     // On 64-bit the address is cut to 32 bits; equal handles still give equal hashes, which keeps
     // this consistent with Equals.
     return (int)this.swigCPtr.Handle.ToInt64();
   }

  public virtual Prism360DegreeTargetLockModeProxy getTargetLockMode() {
    // The native int is cast to the enum without a range check, so an unlisted value comes back as
    // an undeclared enum member.
    Prism360DegreeTargetLockModeProxy ret = (Prism360DegreeTargetLockModeProxy)NativeMethods.IPrism360DegreeTargetProxy_getTargetLockMode(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setTargetLockMode(Prism360DegreeTargetLockModeProxy targetlockMode) {
    NativeMethods.IPrism360DegreeTargetProxy_setTargetLockMode(swigCPtr, (int)targetlockMode);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual Prism360DegreeTargetLockModeVector listSupportedTargetLockModes() {
    // The returned vector wrapper is built with cMemoryOwn set to true.
    Prism360DegreeTargetLockModeVector ret = new Prism360DegreeTargetLockModeVector(NativeMethods.IPrism360DegreeTargetProxy_listSupportedTargetLockModes(swigCPtr), true);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isTargetLockModeSupported(Prism360DegreeTargetLockModeProxy targetLockMode) {
    bool ret = NativeMethods.IPrism360DegreeTargetProxy_isTargetLockModeSupported(swigCPtr, (int)targetLockMode);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
