/*
 * Exposes a native collimation error, an instrument-error subtype, as a managed proxy with
 * horizontal and vertical angle readings. It uses the same two-handle arrangement as its sibling
 * proxies: swigCPtr for this type, and the upcast pointer for IInstrumentErrorProxy. Each getter
 * reads its value through NativeMethods and then rethrows any exception the native call left
 * pending, so a failed read surfaces as an exception instead of a returned value.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class ICollimationErrorProxy : IInstrumentErrorProxy {
  private HandleRef swigCPtr;

  internal ICollimationErrorProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.CSharp_ICollimationErrorProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ICollimationErrorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICollimationErrorProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.CSharp_delete_ICollimationErrorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICollimationErrorProxy) {
      ICollimationErrorProxy cObj = (ICollimationErrorProxy)obj;
      // Two proxies are equal only when they wrap the same native address, so two separately made
      // wrappers around one native object compare equal. Any two disposed proxies, whose handles
      // are both zero, also compare equal.
      equal = (swigCPtr.Handle.ToInt64() == cObj.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getHorizontalAngle() {
    double ret = NativeMethods.CSharp_ICollimationErrorProxy_getHorizontalAngle(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getVerticalAngle() {
    double ret = NativeMethods.CSharp_ICollimationErrorProxy_getVerticalAngle(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
