namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper { 
using System; 
using System.Runtime.InteropServices; 
using AutolockCalibrationBridge; 
 
public class IMeasurementParameterModeProxy : IMeasurementParameterProxy { 
  private HandleRef swigCPtr; 

  /// <summary>
  /// The base stores the upcast address, so base methods and this class's methods can each pass the
  /// pointer their own native entry points expect.
  /// </summary>
  internal IMeasurementParameterModeProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IMeasurementParameterMode_SWIGUpcast(cPtr), cMemoryOwn) { 
    swigCPtr = new HandleRef(this, cPtr); 
  } 
 
  internal static HandleRef GetCPtr(IMeasurementParameterModeProxy obj) { 
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr; 
  } 
 
  ~IMeasurementParameterModeProxy() { 
    Dispose(); 
  } 
 
  override public void Dispose() { 
    lock(this) { 
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) { 
        swigCMemOwn = false; 
        // Ownership was cleared just above, so the chained base Dispose will not delete the object
        // a second time.
        NativeMethods.delete_IMeasurementParameterMode(swigCPtr); 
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

     IMeasurementParameterModeProxy p = obj as IMeasurementParameterModeProxy;

     if (p == null) {
        return false;
     }
     objPtr = p.swigCPtr.Handle;

     return swigCPtr.Handle.ToInt64() == objPtr.ToInt64();
  }

  public override int GetHashCode() {
     // Truncating the address to int can map different objects to one hash, but proxies that are
     // equal by address always share a hash.
     return (int)swigCPtr.Handle.ToInt64();
  }

  public
 virtual MeasurementModeVector listSupportedMeasurementModes() {
    // The vector is created as owner, so disposing it frees the native list; the caller is
    // responsible for it.
    MeasurementModeVector ret = new MeasurementModeVector(NativeMethods.IMeasurementParameterMode_listSupportedMeasurementModes(swigCPtr), true);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public
 virtual bool isMeasurementModeSupported(MeasurementModeProxy measurementMode) {
    // The enum crosses the boundary as its int value; getMode casts the returned int back the same
    // way.
    bool ret = NativeMethods.IMeasurementParameterMode_isMeasurementModeSupported(swigCPtr, (int)measurementMode);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public
 virtual MeasurementModeProxy getMode() {
    MeasurementModeProxy ret = (MeasurementModeProxy)NativeMethods.IMeasurementParameterMode_getMode(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public
 virtual void setMode(MeasurementModeProxy measurementMode) {
    NativeMethods.IMeasurementParameterMode_setMode(swigCPtr, (int)measurementMode);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

} 
 
} 
