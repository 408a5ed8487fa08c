/*
 * Wraps a native motion-state positioning parameter, adding get and set of its state to the
 * generic IPositioningParameterProxy. The derived and base proxies share the base's ownership
 * flag, and each carries its own handle to the same native object.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class IPositioningParameterMotionStateProxy : IPositioningParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer; swigCPtr keeps cPtr for this class's native calls.
  /// </summary>
  internal IPositioningParameterMotionStateProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IPositioningParameterMotionState_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetMotionStateHandle(IPositioningParameterMotionStateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPositioningParameterMotionStateProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Disposal trace for an owning proxy: this method sees the flag true, sets it false and
        // deletes the native object, then base.Dispose finds the flag false and only zeroes its
        // own handle, so the object is deleted once.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_IPositioningParameterMotionState(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (obj as IPositioningParameterMotionStateProxy == null) {
      return false;
    }
    return ((IPositioningParameterMotionStateProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual MotionStateProxy getState() {
    int ret = NativeGnss.IPositioningParameterMotionState_getState(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    // The int is cast without a range check, so a value with no named MotionStateProxy member
    // passes through unchanged.
    return (MotionStateProxy)ret;
  }

  public virtual void setState(MotionStateProxy state) {
    NativeGnss.IPositioningParameterMotionState_setState(swigCPtr, (int)state);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
