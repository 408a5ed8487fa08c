/*
 * Wraps a native calibration result whose payload is a collimation error, reached through
 * getCollimationError. The base holds the upcast pointer and this class holds its own. Dispose
 * deletes the native object only while the ownership flag is set. Pending native exceptions are
 * rethrown after each native call. The static conversion turns a generic result proxy into this
 * type, or returns null.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class ICalibrationResultCollimationErrorProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationResultProxy {
  private HandleRef swigCPtr;

  internal ICalibrationResultCollimationErrorProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.ICalibrationResultCollimationErrorProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ICalibrationResultCollimationErrorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationResultCollimationErrorProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ICalibrationResultCollimationErrorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (ReferenceEquals(this, obj))
      return true;
    ICalibrationResultCollimationErrorProxy other = obj as ICalibrationResultCollimationErrorProxy;
    if (other == null)
      return false;
    return swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    // Truncates the 64-bit address to int in the default unchecked context, so 0x100000010 becomes
    // 16. Distinct addresses can therefore share a hash, while equal addresses always give equal
    // hashes.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual ICollimationErrorProxy getCollimationError() {
    IntPtr cPtr = NativeMethods.ICalibrationResultCollimationErrorProxy_getCollimationError(swigCPtr);
    // The returned wrapper does not own its native object, so disposing it does not end that
    // object's lifetime.
    ICollimationErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new ICollimationErrorProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static ICalibrationResultCollimationErrorProxy getCalibrationResultCollimationError(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationResultProxy iObj) {
    IntPtr cPtr = NativeMethods.ICalibrationResultCollimationErrorProxy_SWIGDowncast(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationResultProxy.getCPtr(iObj));
    ICalibrationResultCollimationErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationResultCollimationErrorProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
