/*
 * Wraps a native temperature interface whose single reading, getTemperature, is returned as a
 * double after any pending native exception has been rethrown. A proxy is obtained through
 * getBrasatecTemperature from another interface proxy and does not own the native object. The
 * constructor's ownership flag controls whether Dispose deletes it.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class IBrasatecTemperatureProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base constructor gets the pointer converted to the shared interface type, while this class
  /// keeps the original.
  /// </summary>
  internal IBrasatecTemperatureProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(global::AutolockCalibrationBridge.NativeMethods.IBrasatecTemperature_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef ToHandleRef(IBrasatecTemperatureProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecTemperatureProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Skipped once the handle is zero. A second explicit call then does nothing here and only
      // repeats the base disposal.
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::AutolockCalibrationBridge.NativeMethods.delete_IBrasatecTemperature(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool result = false;
    if (obj is IBrasatecTemperatureProxy) {
      var _ = ((IBrasatecTemperatureProxy)obj);
	  result = (swigCPtr.Handle.ToInt64() == (_.swigCPtr.Handle.ToInt64())); 
    }
    return result;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
  public virtual double getTemperature() {
    // The reading is returned as the native side gives it, with no conversion.
    double ret = global::AutolockCalibrationBridge.NativeMethods.IBrasatecTemperature_getTemperature(swigCPtr);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static IBrasatecTemperatureProxy getBrasatecTemperature(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    global::System.IntPtr cPtr = global::AutolockCalibrationBridge.NativeMethods.getBrasatecTemperature(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    // A zero pointer from the lookup is returned as null rather than wrapped.
    IBrasatecTemperatureProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IBrasatecTemperatureProxy(cPtr, false);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
