/*
 * Wraps a native tilt compensator interface exposing a single enabled flag, read with getEnabled
 * and written with setEnabled. Both calls forward the stored pointer and rethrow any exception the
 * native side left pending before returning. getBrasatecTiltCompensator looks the interface up on
 * another interface proxy. It returns a non-owning wrapper, or null when the lookup yields a zero
 * pointer.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class IBrasatecTiltCompensatorProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy {
  /// <summary>
  /// Zero after Dispose, so any later call passes a null pointer to native code.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal IBrasatecTiltCompensatorProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(global::AutolockCalibrationBridge.NativeMethods.IBrasatecTiltCompensator_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef ToHandleRef(IBrasatecTiltCompensatorProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecTiltCompensatorProxy() {
    Dispose();
  }

  public override void Dispose() {
    // Locking on the proxy keeps two threads disposing at once from both passing the ownership
    // check and deleting the native object twice.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Runs at most once, because the ownership flag is cleared just before it.
          global::AutolockCalibrationBridge.NativeMethods.CSharp_delete_IBrasatecTiltCompensatorProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool result = false;
    if (obj is IBrasatecTiltCompensatorProxy) {
      var _ = ((IBrasatecTiltCompensatorProxy)obj);
	  result = (swigCPtr.Handle.ToInt64() == (_.swigCPtr.Handle.ToInt64())); 
    }
    return result;
  }

  public override int GetHashCode() {
    // Consistent with Equals: proxies holding the same native pointer give the same hash.
    return (int)swigCPtr.Handle.ToInt64();
  }
  public virtual bool getEnabled() {
    bool ret = global::AutolockCalibrationBridge.NativeMethods.IBrasatecTiltCompensator_getEnabled(swigCPtr);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setEnabled(bool enabled) {
    // The flag is passed to native code as is; the new state is not read back here.
    global::AutolockCalibrationBridge.NativeMethods.IBrasatecTiltCompensator_setEnabled(swigCPtr, enabled);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public static IBrasatecTiltCompensatorProxy getBrasatecTiltCompensator(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    global::System.IntPtr cPtr = global::AutolockCalibrationBridge.NativeMethods.getBrasatecTiltCompensator(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecTiltCompensatorProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IBrasatecTiltCompensatorProxy(cPtr, false);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
