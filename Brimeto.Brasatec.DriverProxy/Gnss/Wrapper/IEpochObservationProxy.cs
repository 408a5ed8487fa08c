/*
 * Wraps a native epoch observation on top of the IGNSSObservationProxy wrapper. The constructor
 * hands the base an upcast pointer but keeps its own pointer to the derived native object, which
 * getEpoch and deletion use.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class IEpochObservationProxy : IGNSSObservationProxy {
  private HandleRef swigCPtr;

  internal IEpochObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IEpochObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IEpochObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IEpochObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is the inherited flag, so clearing it before deletion is also seen by
        // base.Dispose, which runs afterwards.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_IEpochObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IEpochObservationProxy) {
      HandleRef tmp = ((IEpochObservationProxy)obj).swigCPtr;
      // Compares only this level's native pointer, and an object that is not an
      // IEpochObservationProxy is never equal.
      equal = (tmp.Handle == swigCPtr.Handle);
    } else {
      equal = false;
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual int getEpoch() {
    int ret = NativeGnss.IEpochObservationProxy_getEpoch(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
