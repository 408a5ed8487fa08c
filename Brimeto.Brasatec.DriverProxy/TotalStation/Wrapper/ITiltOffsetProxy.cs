/*
 * Wraps a native tilt offset, derived from the instrument error proxy, and reads its trunnion and
 * sighting components from native code. Construction and disposal follow a two-level pattern: the
 * base holds the upcast pointer and this class the original. Dispose releases this level before
 * calling base.Dispose. Equality and hashing compare only this class's native address.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;

public class ITiltOffsetProxy : IInstrumentErrorProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast is computed from cPtr and the base is fully built before this object's own handle
  /// is set.
  /// </summary>
  internal ITiltOffsetProxy(IntPtr cPtr, bool cMemoryOwn) : base(global::AutolockCalibrationBridge.NativeMethods.CSharp_ITiltOffsetProxyUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativeHandle(ITiltOffsetProxy obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITiltOffsetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::AutolockCalibrationBridge.NativeMethods.CSharp_delete_ITiltOffsetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
      return obj is ITiltOffsetProxy && this.swigCPtr.Handle == ((ITiltOffsetProxy)obj).swigCPtr.Handle;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Returns whatever native code produced; an exception raised there surfaces here after the value
  /// is read and discarded.
  /// </summary>
  public virtual double getTrunnion() {
    double ret = global::AutolockCalibrationBridge.NativeMethods.CSharp_ITiltOffsetProxy_getTrunnion(swigCPtr);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getSighting() {
    double ret = global::AutolockCalibrationBridge.NativeMethods.CSharp_ITiltOffsetProxy_getSighting(swigCPtr);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
