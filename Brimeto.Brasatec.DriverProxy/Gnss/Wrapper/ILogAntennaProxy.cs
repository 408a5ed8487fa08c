namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native antenna information of a data log session.
/// </summary>
public class ILogAntennaProxy : ILogInfoProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer; the derived pointer stays here for this class's native
  /// calls.
  /// </summary>
  public ILogAntennaProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ILogAntennaProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ILogAntennaProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogAntennaProxy() {
    Dispose();
  }

  /// <summary>
  /// Clearing the ownership flag before the delete stops base.Dispose from deleting the same native
  /// object again.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ILogAntennaProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The returned antenna wrapper owns its native object and should be disposed by the caller. A
  /// zero pointer returns null.
  /// </summary>
  public virtual IAntennaProxy getAntenna() {
    IntPtr cPtr = NativeGnss.ILogAntennaProxy_getAntenna(swigCPtr);
    IAntennaProxy ret = (cPtr == IntPtr.Zero) ? null : new IAntennaProxy(cPtr, true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
