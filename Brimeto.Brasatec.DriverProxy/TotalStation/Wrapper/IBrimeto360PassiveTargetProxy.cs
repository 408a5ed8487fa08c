/*
 * Exposes a native passive target through the advanced-target base class. csr holds this type's
 * own pointer and the base receives the upcast one. Dispose runs under a lock on the instance, so
 * the finalizer and an explicit call cannot both release the native reference.
 */
using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IBrimeto360PassiveTargetProxy : IPrismAdvancedTargetProxy {
  private HandleRef csr;

  internal IBrimeto360PassiveTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IBrimeto360PassiveTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    csr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IBrimeto360PassiveTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.csr;
  }

  ~IBrimeto360PassiveTargetProxy() {
    Dispose();
  }

  /// <summary>
  /// Clearing swigCMemOwn before the native call means a second Dispose skips the release.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(csr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeMethods.IBrimeto360PassiveTargetProxy_RemoveReference(csr);
      }
      csr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Only another wrapper of this exact type with the same native address counts as equal.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IBrimeto360PassiveTargetProxy)
      equal = (csr.Handle == ((IBrimeto360PassiveTargetProxy)obj).csr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)csr.Handle.ToInt64();
  }
}

}
