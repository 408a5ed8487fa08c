/*
 * Wraps a native distance-precision measurement parameter so managed code can read and set its
 * standard deviation and read the allowed minimum and maximum. The class keeps its own native
 * address for these calls and hands the upcast address to IMeasurementParameterProxy, so both
 * views refer to one native object. Each accessor calls into NativeMethods and then rethrows any
 * exception the native side left pending. Disposal frees the native object only when this proxy
 * owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper { 
using System; 
using System.Runtime.InteropServices; 
using AutolockCalibrationBridge; 
 
public class IMeasurementParameterDistancePrecisionProxy : IMeasurementParameterProxy { 
  private HandleRef swigCPtr; 

  /// <summary>
  /// The base receives the upcast address while swigCPtr keeps the original one; the two need not
  /// be equal, so calls specific to this type must pass swigCPtr.
  /// </summary>
  internal IMeasurementParameterDistancePrecisionProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IMeasurementParameterDistancePrecision_SWIGUpcast(cPtr), cMemoryOwn) { 
    swigCPtr = new HandleRef(this, cPtr); 
  } 
 
  internal static HandleRef GetCPtr(IMeasurementParameterDistancePrecisionProxy obj) { 
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr; 
  } 
 
  ~IMeasurementParameterDistancePrecisionProxy() { 
    Dispose(); 
  } 
 
  override public void Dispose() { 
    lock(this) { 
      // The ownership flag is cleared before deleting, so the base Dispose, which tests the same
      // flag, skips its own delete and the object is freed once; a repeated Dispose finds a zero
      // handle and does nothing.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) { 
        swigCMemOwn = false; 
        NativeMethods.delete_IMeasurementParameterDistancePrecision(swigCPtr); 
      } 
      swigCPtr = new HandleRef(null, IntPtr.Zero); 
      GC.SuppressFinalize(this); 
      base.Dispose(); 
    } 
  } 

  public override bool Equals(object obj) {
     IntPtr objPtr;
     if (obj == null) {
        return false;
     }

     IMeasurementParameterDistancePrecisionProxy p = obj as IMeasurementParameterDistancePrecisionProxy;

     if (p == null) {
        return false;
     }
     objPtr = p.swigCPtr.Handle;

     // Two separately created proxies over the same native object compare equal.
     return swigCPtr.Handle.ToInt64() == objPtr.ToInt64();
  }

  public override int GetHashCode() {
     return (int)swigCPtr.Handle.ToInt64();
  }

  public
 virtual void setStandardDeviation(double standardDeviation) {
    NativeMethods.IMeasurementParameterDistancePrecision_setStandardDeviation(swigCPtr, standardDeviation);
    // A native failure is stored as pending rather than thrown, so it is checked and rethrown here
    // once the call returns.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public
 virtual double getStandardDeviation() {
    double ret = NativeMethods.IMeasurementParameterDistancePrecision_getStandardDeviation(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public
 virtual double getStandardDeviationMinLimit() {
    double ret = NativeMethods.IMeasurementParameterDistancePrecision_getStandardDeviationMinLimit(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public
 virtual double getStandardDeviationMaxLimit() {
    double ret = NativeMethods.IMeasurementParameterDistancePrecision_getStandardDeviationMaxLimit(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

} 
 
} 
