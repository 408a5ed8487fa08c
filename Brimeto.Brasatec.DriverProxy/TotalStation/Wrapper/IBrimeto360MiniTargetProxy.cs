/*
 * Wraps a native target object for managed code. The constructor gives the base class an upcast
 * pointer and keeps the original pointer in csr. Dispose releases the native reference only while
 * the inherited swigCMemOwn flag is set, clears that flag and csr, then calls the base Dispose.
 */
using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IBrimeto360MiniTargetProxy : IPrismIdTargetProxy {
  private HandleRef csr;

  internal IBrimeto360MiniTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IBrimeto360MiniTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    csr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IBrimeto360MiniTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.csr;
  }

  ~IBrimeto360MiniTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(csr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeMethods.IBrimeto360MiniTargetProxy_RemoveReference(csr);
      }
      csr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Equality compares csr addresses of the same wrapper type, so two disposed wrappers, both
  /// holding IntPtr.Zero, compare equal.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IBrimeto360MiniTargetProxy)
      equal = (csr.Handle == ((IBrimeto360MiniTargetProxy)obj).csr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    // Truncates the address to int, so distinct handles may share a hash code while Equals still
    // tells them apart.
    return (int)csr.Handle.ToInt64();
  }
}

}
