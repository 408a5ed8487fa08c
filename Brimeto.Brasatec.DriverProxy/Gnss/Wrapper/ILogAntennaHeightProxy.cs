namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native antenna height information of a data log session.
/// </summary>
public class ILogAntennaHeightProxy : ILogInfoProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer, while this class keeps the derived pointer for its own
  /// native calls.
  /// </summary>
  public ILogAntennaHeightProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ILogAntennaHeightProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ILogAntennaHeightProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogAntennaHeightProxy() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before the delete, so the base.Dispose call does not delete the
  /// same native object a second time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ILogAntennaHeightProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The result is wrapped with ownership, so the caller should dispose it. A zero pointer returns
  /// null.
  /// </summary>
  public virtual AntennaHeightConfigurationProxy getHeightConfiguration() {
    IntPtr cPtr = NativeGnss.ILogAntennaHeightProxy_getHeightConfiguration(swigCPtr);
    AntennaHeightConfigurationProxy ret = (cPtr == IntPtr.Zero) ? null : new AntennaHeightConfigurationProxy(cPtr, true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
