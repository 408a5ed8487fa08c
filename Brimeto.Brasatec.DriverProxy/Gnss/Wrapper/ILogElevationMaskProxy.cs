namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native elevation mask information of a data log session.
/// </summary>
public class ILogElevationMaskProxy : ILogInfoProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base holds the upcast pointer; this class keeps the derived pointer for getElevationMask.
  /// </summary>
  public ILogElevationMaskProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ILogElevationMaskProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ILogElevationMaskProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogElevationMaskProxy() {
    Dispose();
  }

  /// <summary>
  /// Clearing the ownership flag before the delete keeps base.Dispose from freeing the object a
  /// second time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ILogElevationMaskProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// This class only reads the mask and offers no setter.
  /// </summary>
  public virtual double getElevationMask() {
    double ret = NativeGnss.ILogElevationMaskProxy_getElevationMask(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
