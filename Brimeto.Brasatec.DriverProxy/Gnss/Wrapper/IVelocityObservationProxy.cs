/*
 * Wraps a native observation object and exposes its heading, horizontal and vertical values
 * through native getter calls. Ownership, disposal and equality work as in the other observation
 * wrappers: the native object is deleted only when owned, and equality compares native addresses.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class IVelocityObservationProxy : IGNSSObservationProxy {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer; swigCPtr keeps the original one used by this class's
  /// getters and delete.
  /// </summary>
  internal IVelocityObservationProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_IVelocityObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetHandle(IVelocityObservationProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IVelocityObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Clearing the flag first means the finalizer's later Dispose call cannot delete the
        // native object a second time.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_IVelocityObservationProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IVelocityObservationProxy) {
      System.IntPtr p = ((IVelocityObservationProxy)obj).swigCPtr.Handle;
      // Compares native addresses, so wrappers sharing one native object are equal.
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
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getHeading() {
    double ret = NativeGnss.CSharp_IVelocityObservationProxy_getHeading(swigCPtr);
    // A native failure is stored as pending and rethrown here, so no value is returned from a
    // failed call.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getHorizontal() {
    double ret = NativeGnss.CSharp_IVelocityObservationProxy_getHorizontal(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getVertical() {
    double ret = NativeGnss.CSharp_IVelocityObservationProxy_getVertical(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
