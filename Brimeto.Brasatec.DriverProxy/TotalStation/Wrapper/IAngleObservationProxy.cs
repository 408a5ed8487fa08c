/*
 * Wraps a native angle observation whose one query returns the measured spherical angles as
 * another wrapper. Construction, disposal, equality and hashing follow the handle-based scheme of
 * the other observation wrappers: equality and hash come from the native address, and Dispose
 * deletes this level's object only when owned, then calls the base.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class IAngleObservationProxy : ITSObservationProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets an upcast pointer; the original pointer stays here for the typed call in
  /// getAngles.
  /// </summary>
  internal IAngleObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IAngleObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IAngleObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAngleObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IAngleObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (obj == null) {
      return false;
    }

    if(obj is IAngleObservationProxy) {
      if(((IAngleObservationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle)
      {
        return true;
      }
    }
    return false;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy getAngles() {
    // The angles wrapper is created with false for ownership, the flag that in these classes keeps
    // Dispose from deleting; the exception check runs only after it is built.
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy ret = new Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy(NativeMethods.IAngleObservationProxy_getAngles(swigCPtr), false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
