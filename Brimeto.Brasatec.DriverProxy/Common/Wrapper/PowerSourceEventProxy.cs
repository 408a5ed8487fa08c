/*
 * Wraps a native power-source event that holds a power source. Unlike the other proxies here, it
 * has no base proxy and keeps its own ownership flag. The constructor taking a power source
 * creates a native event that this proxy owns. getPowerSource hands back a non-owning wrapper over
 * the source held inside that event.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class PowerSourceEventProxy : IDisposable {
  internal HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public PowerSourceEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PowerSourceEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PowerSourceEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_PowerSourceEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs even when the handle was already zero, so the finalizer is suppressed whenever
      // Dispose has run.
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool check = false;
    if (obj is PowerSourceEventProxy) check = this.swigCPtr.Handle.ToInt64() == ((PowerSourceEventProxy)obj).swigCPtr.Handle.ToInt64();
    return check;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public PowerSourceEventProxy(IPowerSourceProxy powerSource) : this(TorvaDorCommonPINVOKE.new_PowerSourceEventProxy(IPowerSourceProxy.getCPtr(powerSource)), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public IPowerSourceProxy getPowerSource() {
    // No zero check is made here, so a zero native pointer still produces a wrapper. A fresh
    // wrapper object is created on each call.
    IPowerSourceProxy ret = new IPowerSourceProxy(TorvaDorCommonPINVOKE.PowerSourceEventProxy_getPowerSource(swigCPtr), false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
