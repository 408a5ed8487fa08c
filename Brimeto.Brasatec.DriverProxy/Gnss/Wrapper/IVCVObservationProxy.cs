/*
 * Wraps a native observation object so managed code can read its VCV index-pair values and its
 * unit variance. Each getter passes the wrapper's own native pointer to a NativeGnss entry point,
 * then rethrows any error the native side left pending. Dispose deletes the native object only
 * when this wrapper owns it, then disposes the base.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class IVCVObservationProxy : IGNSSObservationProxy {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base class is given the pointer returned by the upcast call, while swigCPtr keeps the
  /// original pointer that this class's getters and delete use; the HandleRef keeps this wrapper
  /// reachable until a native call using it returns.
  /// </summary>
  internal IVCVObservationProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_IVCVObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetHandle(IVCVObservationProxy obj) {
    // A null wrapper becomes a handle with a zero pointer instead of throwing.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IVCVObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        // The ownership flag is cleared before the delete, so a repeated Dispose or the later
        // finalizer never deletes the same native object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_IVCVObservationProxy(swigCPtr);
        }
        // With the pointer zeroed, later calls skip straight to suppressing finalization and
        // disposing the base.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IVCVObservationProxy) {
      System.IntPtr p = ((IVCVObservationProxy)obj).swigCPtr.Handle;
      // Equality is by native address, so two distinct managed wrappers of one native object are
      // equal; null and any other type give false.
      equal = (p.ToInt64()==swigCPtr.Handle.ToInt64());
    }
    else if (obj == null) {
      equal = false;
    }
    else {
      equal = false;
    }
    return equal;
  }

  public override int GetHashCode() {
    // Casting the 64-bit address to int keeps only part of it, but equal addresses still always
    // give equal hashes, matching Equals.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getVCVxx() {
    double ret = NativeGnss.CSharp_IVCVObservationProxy_getVCVxx(swigCPtr);
    // Native errors are recorded rather than thrown across the boundary; this check raises a
    // pending one as a managed exception, so ret is only returned when the call succeeded.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getVCVxy() {
    double ret = NativeGnss.CSharp_IVCVObservationProxy_getVCVxy(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getVCVxz() {
    double ret = NativeGnss.CSharp_IVCVObservationProxy_getVCVxz(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getVCVyy() {
    double ret = NativeGnss.CSharp_IVCVObservationProxy_getVCVyy(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getVCVyz() {
    double ret = NativeGnss.CSharp_IVCVObservationProxy_getVCVyz(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getVCVzz() {
    double ret = NativeGnss.CSharp_IVCVObservationProxy_getVCVzz(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getUnitVariance() {
    double ret = NativeGnss.CSharp_IVCVObservationProxy_getUnitVariance(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
