/*
 * Wraps a native rate positioning parameter, adding get and set of the position rate and a list of
 * the rates it supports. Construction and disposal follow the same two-handle, shared-flag scheme
 * as the other parameter subtypes.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class IPositioningParameterRateProxy : IPositioningParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer while swigCPtr keeps cPtr for the rate calls below.
  /// </summary>
  internal IPositioningParameterRateProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IPositioningParameterRate_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetRateHandle(IPositioningParameterRateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPositioningParameterRateProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_IPositioningParameterRate(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (obj as IPositioningParameterRateProxy == null) {
      return false;
    }
    return ((IPositioningParameterRateProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual PositionRateProxy getRate() {
    int ret = NativeGnss.IPositioningParameterRate_getRate(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return (PositionRateProxy)ret;
  }

  public virtual void setRate(PositionRateProxy rate) {
    // The enum is passed as its int value; the exception check runs after the native call, so a
    // native-side error surfaces here as a managed exception.
    NativeGnss.IPositioningParameterRate_setRate(swigCPtr, (int)rate);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual PositioningRateVector listSupportedPositionRates() {
    // The vector wrapper is built with ownership true, so it, not this proxy, answers for the
    // returned native vector; it is created before the pending-exception check.
    PositioningRateVector ret = new PositioningRateVector(NativeGnss.IPositioningParameterRate_listSupportedPositionRates(swigCPtr), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
