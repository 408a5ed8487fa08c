/*
 * Wraps a native calibration result and exposes its result type as a managed enum. The native
 * object is deleted on Dispose only when the wrapper owns it, and the finalizer calls Dispose.
 * Equality and hashing follow the native address.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ICalibrationResultProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When this is true, Dispose deletes the native result. It is cleared before the delete, so a
  /// second Dispose does nothing native.
  /// </summary>
  protected bool swigCMemOwn;

  public ICalibrationResultProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICalibrationResultProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationResultProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        TorvaDorCommonPINVOKE.delete_ICalibrationResultProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    if (obj == null)
      return false;
    ICalibrationResultProxy p = obj as ICalibrationResultProxy;
    if (p == null)
      return false;
    IntPtr ptr = p.swigCPtr.Handle;
    return (ptr.ToInt64() == swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    // The hash keeps only the low 32 bits of the address, so distinct results can share a hash but
    // never compare equal.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual CalibrationResultTypeProxy getCalibrationResultType() {
    // The int is cast to the enum without validation, and any native error is rethrown first.
    int ret = TorvaDorCommonPINVOKE.ICalibrationResultProxy_getCalibrationResultType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return (CalibrationResultTypeProxy)ret;
  }

}

}
