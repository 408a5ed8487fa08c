/*
 * Wraps a native update object that carries a set of datum RTCM parameters, built from a
 * parameters wrapper and read back through getDatumRTCMParameters. Each native call is followed by
 * a check of NativeGnss.PendingException, which rethrows the native error in .NET.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class DatumRtcmParametersUpdateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal DatumRtcmParametersUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef GetCPtr(DatumRtcmParametersUpdateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~DatumRtcmParametersUpdateProxy() {
    Dispose();
  }
  
  public virtual void Dispose() {
lock(this)  {
      // Ownership is cleared before the native dispose and the handle zeroed after, so only the
      // first Dispose of an owning wrapper frees anything.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeGnss.DatumRtcmParametersUpdateProxy_Dispose(swigCPtr);
      }
swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is DatumRtcmParametersUpdateProxy) {
      DatumRtcmParametersUpdateProxy p = (DatumRtcmParametersUpdateProxy)obj;
      // Two wrappers are equal when they hold the same native address; all disposed wrappers share
      // the zero address.
      equal = (p.swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    // Uses the native address cut to int, consistent with the address-based Equals.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public DatumRtcmParametersUpdateProxy(IDatumRtcmParametersProxy parameters) : this(NativeGnss.new_DatumRtcmParametersUpdateProxy(IDatumRtcmParametersProxy.GetCPtr(parameters)), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public IDatumRtcmParametersProxy getDatumRTCMParameters() {
    // Each call builds a fresh wrapper with ownership false around the pointer the native getter
    // returns.
    IDatumRtcmParametersProxy ret = new IDatumRtcmParametersProxy(NativeGnss.DatumRtcmParametersUpdateProxy_getDatumRTCMParameters(swigCPtr), false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
