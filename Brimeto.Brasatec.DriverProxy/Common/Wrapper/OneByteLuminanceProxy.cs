/*
 * Wraps a native one-byte luminance value. The byte constructor creates a native object that this
 * proxy owns, and getLuminance and setLuminance forward reads and writes through the stored
 * handle. After every native call, any pending native exception is rethrown in managed code.
 * Dispose deletes the native object only when owned, clears the handle, then runs the base
 * disposal.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class OneByteLuminanceProxy : IOneByteLuminanceProxy {
  internal new HandleRef swigCPtr;

  public OneByteLuminanceProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.OneByteLuminanceProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OneByteLuminanceProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OneByteLuminanceProxy() {
    Dispose();
  }

  public override void Dispose() {
    // Dispose can run from user code and again from the finalizer. Because the handle is zeroed
    // and ownership cleared, a second call skips the native delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_OneByteLuminanceProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool check = false;
    if (obj is OneByteLuminanceProxy) check = this.swigCPtr.Handle.ToInt64() == ((OneByteLuminanceProxy)obj).swigCPtr.Handle.ToInt64();
    return check;
  }

  public override int GetHashCode() {
    // The cast keeps only the low 32 bits of the pointer. Equal proxies therefore hash alike, but
    // distinct pointers may share a hash.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public OneByteLuminanceProxy(byte luminance) : this(TorvaDorCommonPINVOKE.new_OneByteLuminanceProxy(luminance), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte getLuminance() {
    byte ret = TorvaDorCommonPINVOKE.OneByteLuminanceProxy_getLuminance(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setLuminance(byte luminance) {
    TorvaDorCommonPINVOKE.OneByteLuminanceProxy_setLuminance(swigCPtr, luminance);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
