/*
 * Wraps a native frame-ring object and exposes its start and stop vertical angles through P/Invoke
 * calls. The constructor keeps the raw pointer here and hands an upcast pointer to the base
 * wrapper, so both layers refer to the same native object. Every accessor calls native code with
 * the stored handle, then throws any exception the native layer left pending. Dispose frees the
 * native object only when this wrapper owns it, then disposes the base part.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IFrameRingProxy : IFrameProxy {
    private HandleRef swigCPtr;

  public IFrameRingProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IFrameRingProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IFrameRingProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFrameRingProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The ownership flag is inherited. It is cleared before the delete, so a second Dispose,
      // such as the finalizer after an explicit call, skips freeing again.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        TorvaDorCommonPINVOKE.delete_IFrameRingProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IFrameRingProxy) {
      IntPtr handle = ((IFrameRingProxy)obj).swigCPtr.Handle;
      // Equality is by native address, so two wrappers around one object are equal. After Dispose
      // the handle is zero.
      equal = (handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getStartVerticalAngle() {
    double ret = TorvaDorCommonPINVOKE.IFrameRingProxy_getStartVerticalAngle(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setStartVerticalAngle(double startVerticalAngle) {
    TorvaDorCommonPINVOKE.IFrameRingProxy_setStartVerticalAngle(swigCPtr, startVerticalAngle);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double getStopVerticalAngle() {
    double ret = TorvaDorCommonPINVOKE.IFrameRingProxy_getStopVerticalAngle(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setStopVerticalAngle(double stopVerticalAngle) {
    TorvaDorCommonPINVOKE.IFrameRingProxy_setStopVerticalAngle(swigCPtr, stopVerticalAngle);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
