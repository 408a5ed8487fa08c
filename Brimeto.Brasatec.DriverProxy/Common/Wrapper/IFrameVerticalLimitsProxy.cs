/*
 * Holds a handle to a native vertical-limits object and reads its minimum and maximum through
 * P/Invoke. The wrapper frees the native object on Dispose or finalization only when it was
 * constructed with ownership. Each getter throws any exception the native call left pending.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IFrameVerticalLimitsProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IFrameVerticalLimitsProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IFrameVerticalLimitsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFrameVerticalLimitsProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Both a nonzero handle and ownership are needed. The flag is dropped first, so repeated
      // Dispose calls free the object at most once.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        TorvaDorCommonPINVOKE.delete_IFrameVerticalLimitsProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IFrameVerticalLimitsProxy) {
      IntPtr handle = ((IFrameVerticalLimitsProxy)obj).swigCPtr.Handle;
      equal = (handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // The 64-bit address is cast to int, and in the default unchecked context only the low 32 bits
    // remain; for example, 0x100000010 hashes to 16.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getVerticalLimitMin() {
    double ret = TorvaDorCommonPINVOKE.IFrameVerticalLimitsProxy_getVerticalLimitMin(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getVerticalLimitMax() {
    double ret = TorvaDorCommonPINVOKE.IFrameVerticalLimitsProxy_getVerticalLimitMax(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
