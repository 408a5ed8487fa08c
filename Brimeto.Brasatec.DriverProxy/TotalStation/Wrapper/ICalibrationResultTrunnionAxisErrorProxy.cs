/*
 * Wraps a native calibration result whose payload is a trunnion axis error, read through
 * getTrunnionAxisError. The base class receives the upcast pointer and this class keeps the
 * original. The ownership flag given at construction decides whether Dispose deletes the native
 * object. Pending native exceptions are rethrown after each native call. The static method
 * converts a generic result proxy into this type, or into null.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class ICalibrationResultTrunnionAxisErrorProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationResultProxy {
  private HandleRef swigCPtr;

  internal ICalibrationResultTrunnionAxisErrorProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.ICalibrationResultTrunnionAxisErrorProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ICalibrationResultTrunnionAxisErrorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same Dispose path, so an undisposed owning wrapper still frees its
  /// native object when collected.
  /// </summary>
  ~ICalibrationResultTrunnionAxisErrorProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ICalibrationResultTrunnionAxisErrorProxy(swigCPtr);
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
    ICalibrationResultTrunnionAxisErrorProxy other = obj as ICalibrationResultTrunnionAxisErrorProxy;
    if (other == null)
      return false;
    return swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual ITrunnionAxisErrorProxy getTrunnionAxisError() {
    IntPtr cPtr = NativeMethods.ICalibrationResultTrunnionAxisErrorProxy_getTrunnionAxisError(swigCPtr);
    ITrunnionAxisErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new ITrunnionAxisErrorProxy(cPtr, false);
    // The exception check comes after the wrapper is built, so a native error discards the wrapper
    // rather than returning it.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static ICalibrationResultTrunnionAxisErrorProxy getCalibrationResultTrunnionAxisError(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationResultProxy iObj) {
    IntPtr cPtr = NativeMethods.ICalibrationResultTrunnionAxisErrorProxy_SWIGDowncast(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationResultProxy.getCPtr(iObj));
    // Built without ownership, so disposing the result never deletes the native object.
    ICalibrationResultTrunnionAxisErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationResultTrunnionAxisErrorProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
