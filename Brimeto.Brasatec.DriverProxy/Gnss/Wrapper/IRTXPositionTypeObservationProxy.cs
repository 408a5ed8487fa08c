namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native RTX position type observation.
/// </summary>
public class IRTXPositionTypeObservationProxy : IGNSSObservationProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer and ownership; the swigCMemOwn read in Dispose is the base's
  /// field.
  /// </summary>
  public IRTXPositionTypeObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IRTXPositionTypeObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IRTXPositionTypeObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRTXPositionTypeObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_IRTXPositionTypeObservationProxy(swigCPtr);
        }
        // Clearing the derived pointer makes a repeated Dispose skip the native delete here.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual RTXPositionTypeProxy getRTXPositionType() {
    // Cast to the enum without validation; a stored native error is thrown only after the cast.
    RTXPositionTypeProxy ret = (RTXPositionTypeProxy)NativeGnss.IRTXPositionTypeObservationProxy_getRTXPositionType(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
