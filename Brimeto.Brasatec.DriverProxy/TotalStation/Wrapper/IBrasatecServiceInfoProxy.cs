/*
 * Wraps a native service-info object and lets callers fetch one info item per ServiceInfoTypeProxy
 * value through getInfo. Wrappers come from getBrasatecServiceInfo, which converts a general
 * interface proxy. Like the items they return, they do not own the native memory. Every native
 * call is followed by a check that rethrows a pending native exception.
 */
using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class IBrasatecServiceInfoProxy : IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  internal IBrasatecServiceInfoProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.CSharp_IBrasatecServiceInfoProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IBrasatecServiceInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecServiceInfoProxy() {
    Dispose();
  }
  
  public override void Dispose() {
    // Locking on this serializes concurrent Dispose calls, so only the first sees a nonzero
    // handle.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.CSharp_delete_IBrasatecServiceInfoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(System.Object obj) {
    bool equal = false;
    IBrasatecServiceInfoProxy other = obj as IBrasatecServiceInfoProxy;
    if (other != null)
      equal = other.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
    return equal;
  }

  public override int GetHashCode() {
      // The hash is the native address cast to int, matching Equals, so wrappers of one object
      // hash alike. In the default unchecked context, 0x100000010 gives 16.
      return (int) swigCPtr.Handle.ToInt64();
  }

  public virtual IServiceInfoProxy getInfo(ServiceInfoTypeProxy serviceInfoType) {
    IntPtr cPtr = NativeMethods.CSharp_IBrasatecServiceInfoProxy_getInfo(swigCPtr, (int)serviceInfoType);
    // The enum is passed as its int value, and a zero result yields null. false leaves the info
    // object owned by the native side, so disposing the returned wrapper does not free it.
    IServiceInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new IServiceInfoProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static IBrasatecServiceInfoProxy getBrasatecServiceInfo(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeMethods.CSharp_IBrasatecServiceInfoProxy_getBrasatecServiceInfo(IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecServiceInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecServiceInfoProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
