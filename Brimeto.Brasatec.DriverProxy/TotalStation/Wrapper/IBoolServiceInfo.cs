/*
 * Wraps a native boolean service-info object for managed callers: the constructor gives the
 * IServiceInfoProxy base the upcast pointer and keeps the derived pointer itself, getValue reads
 * through NativeMethods and rethrows any pending native exception, and Dispose releases the native
 * object before handing off to the base.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class IBoolServiceInfo : IServiceInfoProxy {
  private HandleRef swigCPtr;

  internal IBoolServiceInfo(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IBoolServiceInfo_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IBoolServiceInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBoolServiceInfo() {
    Dispose();
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete means a second Dispose, including the finalizer's,
  /// skips the delete, while base.Dispose still runs on every call.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IBoolServiceInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IBoolServiceInfo) {
      IntPtr otherCPtr = ((IBoolServiceInfo)obj).swigCPtr.Handle;
      equal = (swigCPtr.Handle.ToInt64() == otherCPtr.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual bool getValue() {
    bool ret = NativeMethods.IBoolServiceInfo_getValue(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
