/*
 * Wraps a native target and adds check-ID mode access to the prism-ID target base. The constructor
 * passes an upcast pointer to the base and keeps the original in csr, which every check-ID call
 * sends to native code. After each call, NativeMethods.PendingException is checked and any stored
 * native error is rethrown, so a failure surfaces as a managed exception. Dispose drops the native
 * reference only while the wrapper owns it, then calls the base Dispose.
 */
using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IBrimeto360TargetProxy : IPrismIdTargetProxy {
  private HandleRef csr;

  internal IBrimeto360TargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IBrimeto360TargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    csr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IBrimeto360TargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.csr;
  }

  ~IBrimeto360TargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(csr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeMethods.IBrimeto360TargetProxy_RemoveReference(csr);
      }
      csr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IBrimeto360TargetProxy)
      equal = (csr.Handle == ((IBrimeto360TargetProxy)obj).csr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)csr.Handle.ToInt64();
  }

  public virtual Brimeto360CheckIdModeProxy getCheckIdMode() {
    int ret = NativeMethods.IBrimeto360TargetProxy_getCheckIdMode(csr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    // The cast does not validate: an int with no matching Brimeto360CheckIdModeProxy member is
    // returned unchanged.
    return (Brimeto360CheckIdModeProxy)ret;
  }

  public virtual void setCheckIdMode(Brimeto360CheckIdModeProxy idMode) {
    // The enum is sent as its int value, so any value, named or not, reaches native code.
    NativeMethods.IBrimeto360TargetProxy_setCheckIdMode(csr, (int)idMode);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual Brimeto360CheckIdModeVector listSupportedCheckIdModes() {
    // Passes true as the ownership flag for the returned list; the vector is built before the
    // exception check, so it exists even when that check throws.
    Brimeto360CheckIdModeVector ret = new Brimeto360CheckIdModeVector(NativeMethods.IBrimeto360TargetProxy_listSupportedCheckIdModes(csr), true);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isCheckIdModeSupported(Brimeto360CheckIdModeProxy checkIdMode) {
    bool ret = NativeMethods.IBrimeto360TargetProxy_isCheckIdModeSupported(csr, (int)checkIdMode);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }
}

}
