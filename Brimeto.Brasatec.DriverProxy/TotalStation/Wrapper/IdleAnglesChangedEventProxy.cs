/*
 * Wraps a native event that carries the spherical angles reported while idle. It can wrap an
 * existing pointer or, through the public constructor, create a new native event from given angles
 * and own it. Disposal deletes the event only while it is owned, then zeroes the handle so later
 * calls pass a zero pointer. getAngles hands back a wrapper around the angles that the event
 * returns, without taking ownership of them.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class IdleAnglesChangedEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IdleAnglesChangedEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null event maps to a zero handle, so callers can pass it to native code without checking.
  /// </summary>
  internal static HandleRef GetAnglesHandleRef(IdleAnglesChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IdleAnglesChangedEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only events created through the public constructor or passed in with ownership true are
        // deleted here; others are left to their owner.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IdleAnglesChangedEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IdleAnglesChangedEventProxy) {
      equal = (((IdleAnglesChangedEventProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
     return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The new native event is created from the angles' native pointer, and this proxy owns it; a
  /// native error during creation is rethrown after construction.
  /// </summary>
  public IdleAnglesChangedEventProxy(Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy angles) : this(NativeMethods.new_IdleAnglesChangedEvent(Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy.getCPtr(angles)), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy getAngles() {
    // Built with ownership false, so this wrapper never issues a delete for the angles.
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy ret = new Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy(NativeMethods.IdleAnglesChangedEvent_getAngles(swigCPtr), false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
