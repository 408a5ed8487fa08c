/*
 * Wraps a native service-info object that reports a 32-bit value and is the base of
 * ILaserLowPowerRuntimeInfoProxy. Its own pointer sits beside the upcast pointer handed to
 * IServiceInfoProxy. Dispose deletes the native object only if owned, zeroes the handle and chains
 * to the base, while Equals compares native addresses.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class ILongServiceInfo : IServiceInfoProxy {
  private HandleRef swigCPtr;

  internal ILongServiceInfo(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.ILongServiceInfo_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle instead of throwing.
  /// </summary>
  internal static HandleRef GetCPtr(ILongServiceInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILongServiceInfo() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ILongServiceInfo(swigCPtr);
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
    if (!(obj is ILongServiceInfo))
      return false;

    ILongServiceInfo o = (ILongServiceInfo)obj;
    return ((long)this.swigCPtr.Handle == (long)o.swigCPtr.Handle);
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The result is returned only when no native exception is pending.
  /// </summary>
  public virtual int getValue() {
    int ret = NativeMethods.ILongServiceInfo_getValue(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
