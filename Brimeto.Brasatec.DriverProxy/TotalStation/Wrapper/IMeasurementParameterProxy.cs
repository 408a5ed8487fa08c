namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper { 
using System; 
using System.Runtime.InteropServices; 
using AutolockCalibrationBridge; 
 
public class IMeasurementParameterProxy : IDisposable { 
  private HandleRef swigCPtr; 
  /// <summary>
  /// Protected so that derived Dispose methods can clear it before they chain here, which prevents
  /// a second native delete.
  /// </summary>
  protected bool swigCMemOwn; 

  internal IMeasurementParameterProxy(IntPtr cPtr, bool cMemoryOwn) { 
    swigCMemOwn = cMemoryOwn; 
    // HandleRef keeps this proxy reachable while a native call uses the address, so the finalizer
    // cannot run in the middle of that call.
    swigCPtr = new HandleRef(this, cPtr); 
  } 
 
  internal static HandleRef GetCPtr(IMeasurementParameterProxy obj) { 
    // A null proxy maps to a zero handle, so the static helpers below accept null and pass a zero
    // address.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr; 
  } 
 
  ~IMeasurementParameterProxy() { 
    Dispose(); 
  } 
 
  public virtual void Dispose() { 
    lock(this) { 
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) { 
        swigCMemOwn = false; 
        NativeMethods.delete_IMeasurementParameter(swigCPtr); 
      } 
      swigCPtr = new HandleRef(null, IntPtr.Zero); 
      // Without this, the finalizer would call Dispose again after an explicit Dispose.
      GC.SuppressFinalize(this); 
    } 
  } 

  public override bool Equals(object obj) {
     IntPtr objPtr;
     if (obj == null) {
        return false;
     }

     IMeasurementParameterProxy p = obj as IMeasurementParameterProxy;

     if (p == null) {
        return false;
     }
     objPtr = p.swigCPtr.Handle;

     // Comparison uses the base address only, so a derived proxy and a base proxy can be equal
     // when their upcast addresses match.
     return swigCPtr.Handle.ToInt64() == objPtr.ToInt64();
  }

  public override int GetHashCode() {
     return (int)swigCPtr.Handle.ToInt64();
  }

  public
 virtual MeasurementParameterTypeProxy getMeasurementParameterType() {
    MeasurementParameterTypeProxy ret = (MeasurementParameterTypeProxy)NativeMethods.IMeasurementParameter_getMeasurementParameterType(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static IMeasurementParameterDistancePrecisionProxy getMeasurementParameterDistancePrecision(IMeasurementParameterProxy iObj) {
    // The native call returns the typed view of the same parameter, or zero when there is none.
    IntPtr cPtr = NativeMethods.IMeasurementParameter_getMeasurementParameterDistancePrecision(IMeasurementParameterProxy.GetCPtr(iObj));
    // The proxy is non-owning, so disposing it never deletes the native object; the native object
    // must outlive this proxy.
    IMeasurementParameterDistancePrecisionProxy ret = (cPtr == IntPtr.Zero) ? null : new IMeasurementParameterDistancePrecisionProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static IMeasurementParameterModeProxy getMeasurementParameterMode(IMeasurementParameterProxy iObj) {
    IntPtr cPtr = NativeMethods.IMeasurementParameter_getMeasurementParameterMode(IMeasurementParameterProxy.GetCPtr(iObj));
    // As above: zero becomes null, and the proxy does not own the native object.
    IMeasurementParameterModeProxy ret = (cPtr == IntPtr.Zero) ? null : new IMeasurementParameterModeProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

} 
 
} 
