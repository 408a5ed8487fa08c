/*
 * Holds a native calibration-age record, made of a last-calibration value and an age limit, behind
 * a managed handle. The values are fixed by one of two constructors: one takes the raw values, and
 * the other builds the record from another wrapper's handle. Getters read the values back through
 * NativeGnss and rethrow any pending native error. Equality and hashing use the native address, so
 * two wrappers are equal when they point at the same native object, even if another record holds
 * the same values.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class CalibrationAgeInformationProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Both public constructors set this to true, so the records they create are deleted on Dispose
  /// or finalization.
  /// </summary>
  protected bool swigCMemOwn;

  internal CalibrationAgeInformationProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(CalibrationAgeInformationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CalibrationAgeInformationProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock, together with zeroing the handle, makes a second Dispose call do nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_CalibrationAgeInformationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj)
  {
      var otherSrc = obj as CalibrationAgeInformationProxy;
      if (otherSrc == null)
      {
          return false;
      }
      return ((CalibrationAgeInformationProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    // Cuts the 64-bit address down to int. Equal addresses still give equal hashes, which keeps
    // this consistent with Equals.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public CalibrationAgeInformationProxy(long lastCalibration, int calibrationAgeLimit) : this(NativeGnss.CSharp_new_CalibrationAgeInformationProxy__SWIG_0(lastCalibration, calibrationAgeLimit), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  /// <summary>
  /// Builds a new native record from the handle of src, and this wrapper owns it. A null src is
  /// passed on as a zero handle.
  /// </summary>
  public CalibrationAgeInformationProxy(CalibrationAgeInformationProxy src) : this(NativeGnss.CSharp_new_CalibrationAgeInformationProxy__SWIG_1(CalibrationAgeInformationProxy.GetHandleRef(src)), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public long getLastCalibration() {
    // Any error from the native getter is rethrown on the next line before the value is returned.
    long ret = NativeGnss.CSharp_CalibrationAgeInformationProxy_getLastCalibration(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public int getCalibrationAgeLimit() {
    int ret = NativeGnss.CSharp_CalibrationAgeInformationProxy_getCalibrationAgeLimit(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
