/*
 * Wraps a native battery object so managed code can read its charge level, battery state and
 * charging state. Each getter makes one P/Invoke call, rethrows any exception the native side left
 * pending and converts the returned int. The constructor passes the upcast pointer to the
 * IPowerSourceProxy base, and this class keeps its own handle for the battery calls.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IBatteryProxy : IPowerSourceProxy {
  private HandleRef swigCPtr;

  public IBatteryProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IBatteryProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBatteryProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same cleanup as an explicit Dispose when the caller never called it.
  /// </summary>
  ~IBatteryProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete so that a second Dispose never frees the same
          // native object twice.
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IBatteryProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
      IBatteryProxy cp = obj as IBatteryProxy;
      if (cp == null){
        return false;
    }
    return swigCPtr.Handle.ToInt64() == cp.swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual int getLevel() {
    int ret = TorvaDorCommonPINVOKE.IBatteryProxy_getLevel(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual BatteryStateProxy getBatteryState() {
    int ret = TorvaDorCommonPINVOKE.IBatteryProxy_getBatteryState(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    // The cast does not check the value, so an int with no named BatteryStateProxy member is still
    // returned as that enum type.
    return (BatteryStateProxy)ret;
  }

  public virtual BatteryChargingStateProxy getBatteryChargingState() {
    int ret = TorvaDorCommonPINVOKE.IBatteryProxy_getBatteryChargingState(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return (BatteryChargingStateProxy)ret;
  }

}
}
