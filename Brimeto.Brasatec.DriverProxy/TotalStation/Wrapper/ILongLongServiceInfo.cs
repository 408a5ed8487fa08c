/*
 * Exposes a native service-info value of 64-bit width to managed code on top of IServiceInfoProxy,
 * which receives the upcast pointer. getValue reads through the native pointer and rethrows any
 * exception the native side recorded. Dispose, also reached from the finalizer, deletes the native
 * object only when owned and then disposes the base.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class ILongLongServiceInfo : IServiceInfoProxy {
  private HandleRef swigCPtr;

  internal ILongLongServiceInfo(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.ILongLongServiceInfo_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetLongLongCPtr(ILongLongServiceInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILongLongServiceInfo() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ILongLongServiceInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(System.Object obj) {
    if (obj == null)
      return false;
    if (!(obj is ILongLongServiceInfo))
      return false;

    ILongLongServiceInfo o = (ILongLongServiceInfo)obj;
    return ((long)this.swigCPtr.Handle == (long)o.swigCPtr.Handle);
  }

  /// <summary>
  /// Equal wrappers share a handle, so they produce the same hash.
  /// </summary>
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// If a native exception is pending, it is thrown and the returned value is discarded.
  /// </summary>
  public virtual long getValue() {
    long ret = NativeMethods.ILongLongServiceInfo_getValue(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
