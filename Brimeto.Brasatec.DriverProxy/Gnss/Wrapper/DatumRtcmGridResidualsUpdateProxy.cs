/*
 * Wraps a native update object that carries a set of datum RTCM grid residuals, built from a
 * residuals wrapper and read back through getDatumRTCMGridResiduals. Each native call is followed
 * by a check of NativeGnss.PendingException, which rethrows the native error in .NET.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class DatumRtcmGridResidualsUpdateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal DatumRtcmGridResidualsUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef GetCPtr(DatumRtcmGridResidualsUpdateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~DatumRtcmGridResidualsUpdateProxy() {
    Dispose();
  }
  
  public virtual void Dispose() {
lock(this)  {
      // Clearing ownership first and zeroing the handle afterwards makes repeated Dispose calls,
      // including the one from the finalizer, free the native object at most once.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeGnss.DatumRtcmGridResidualsUpdateProxy_Dispose(swigCPtr);
      }
swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is DatumRtcmGridResidualsUpdateProxy) {
      DatumRtcmGridResidualsUpdateProxy p = (DatumRtcmGridResidualsUpdateProxy)obj;
      // Equality is by native address: two wrappers around the same native object are equal, and
      // so are any two disposed wrappers, whose handles are both zero.
      equal = (p.swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    // The native address is truncated to int, which keeps equal wrappers at equal hash codes.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public DatumRtcmGridResidualsUpdateProxy(IDatumRtcmGridResidualsProxy residuals) : this(NativeGnss.new_DatumRtcmGridResidualsUpdateProxy(IDatumRtcmGridResidualsProxy.GetCPtr(residuals)), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public IDatumRtcmGridResidualsProxy getDatumRTCMGridResiduals() {
    // Builds a new wrapper on every call and passes ownership false to it.
    IDatumRtcmGridResidualsProxy ret = new IDatumRtcmGridResidualsProxy(NativeGnss.DatumRtcmGridResidualsUpdateProxy_getDatumRTCMGridResiduals(swigCPtr), false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
