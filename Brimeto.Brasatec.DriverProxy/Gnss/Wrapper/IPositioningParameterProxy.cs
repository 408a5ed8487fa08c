/*
 * Base proxy for native positioning parameters: it holds a native pointer and an ownership flag,
 * reports the parameter type, and offers static conversions to the motion-state and rate subtypes.
 * Derived proxies call this Dispose after deleting their own native object and rely on the shared
 * protected flag to skip a second delete.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class IPositioningParameterProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this proxy must delete the native object on disposal; derived classes read and
  /// clear it too.
  /// </summary>
  protected bool swigCMemOwn;

  internal IPositioningParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetParameterHandle(IPositioningParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPositioningParameterProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle marks a disposed proxy, so repeated Dispose calls skip the native delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_IPositioningParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    if (obj as IPositioningParameterProxy == null) {
      return false;
    }
    // Handles are compared by address, so two proxies wrapping one native object are equal.
    return ((IPositioningParameterProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    // The cast keeps only the low 32 bits of the address, so distinct objects can share a hash
    // code while Equals still tells them apart.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual PositioningParameterTypeProxy getType() {
    int ret = NativeGnss.IPositioningParameterProxy_getType(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return (PositioningParameterTypeProxy)ret;
  }

  public static IPositioningParameterMotionStateProxy getPositioningParameterMotionState(IPositioningParameterProxy iObj) {
    // A null iObj is sent as a zero handle; a zero result becomes null, and a non-zero one becomes
    // a non-owning subtype proxy.
    IntPtr cPtr = NativeGnss.IPositioningParameterProxy_getPositioningParameterMotionState(IPositioningParameterProxy.GetParameterHandle(iObj));
    IPositioningParameterMotionStateProxy ret = (cPtr == IntPtr.Zero) ? null : new IPositioningParameterMotionStateProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static IPositioningParameterRateProxy getPositioningParameterRate(IPositioningParameterProxy iObj) {
    IntPtr cPtr = NativeGnss.IPositioningParameterProxy_getPositioningParameterRate(IPositioningParameterProxy.GetParameterHandle(iObj));
    IPositioningParameterRateProxy ret = (cPtr == IntPtr.Zero) ? null : new IPositioningParameterRateProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
