/*
 * Wraps a native active-tracking target behind the prism-ID target base and adds no members of its
 * own. The constructor keeps this type's pointer in csr and gives the base an upcast one. Dispose
 * releases the native reference once, under a lock, then calls the base Dispose.
 */
using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IBrimetoActiveTrack360TargetProxy : IPrismIdTargetProxy {
  private HandleRef csr;

  internal IBrimetoActiveTrack360TargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IBrimetoActiveTrack360TargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    csr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IBrimetoActiveTrack360TargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.csr;
  }

  ~IBrimetoActiveTrack360TargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(csr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeMethods.IBrimetoActiveTrack360TargetProxy_RemoveReference(csr);
      }
      csr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IBrimetoActiveTrack360TargetProxy)
      equal = (csr.Handle == ((IBrimetoActiveTrack360TargetProxy)obj).csr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    // Only the low 32 bits of the address feed the hash; Equals compares the full address.
    return (int)csr.Handle.ToInt64();
  }
}

}
