/*
 * Wraps a native calibration requirement and exposes its type as a managed enum. Whether the
 * native object is deleted on Dispose depends on cMemoryOwn, and the finalizer calls Dispose.
 * Equality and hashing follow the native address.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ICalibrationRequirementProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When this is true, Dispose deletes the native object. It is cleared first, so a repeated
  /// Dispose only rezeroes the pointer.
  /// </summary>
  protected bool swigCMemOwn;

  public ICalibrationRequirementProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICalibrationRequirementProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationRequirementProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        TorvaDorCommonPINVOKE.delete_ICalibrationRequirementProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    if (obj == null)
      return false;
    ICalibrationRequirementProxy p = obj as ICalibrationRequirementProxy;
    if (p == null)
      return false;
    IntPtr ptr = p.swigCPtr.Handle;
    // Two wrappers are equal when they point to the same native requirement, even if only one of
    // them owns it.
    return (ptr.ToInt64() == swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual CalibrationRequirementTypeProxy getType() {
    // The native call returns an int, which is cast to the enum without a range check. Any error
    // raised natively is rethrown before the cast.
    int ret = TorvaDorCommonPINVOKE.ICalibrationRequirementProxy_getType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return (CalibrationRequirementTypeProxy)ret;
  }

} // class ICalibrationRequirementProxy

}
