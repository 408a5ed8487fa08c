namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native satellites interface of a GNSS receiver.
/// </summary>
public class IBrasatecSatellitesProxy : IBrasatecInterfaceProxy {
  /// <summary>
  /// Pointer to the native satellites object. The base holds the upcast pointer from the
  /// constructor.
  /// </summary>
  private HandleRef swigCPtr;

  public IBrasatecSatellitesProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IBrasatecSatellitesProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBrasatecSatellitesProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecSatellitesProxy() {
    Dispose();
  }

  /// <summary>
  /// Follows the same rule as the other proxies: only an owning wrapper deletes, the handle is
  /// zeroed, and the base is released last.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_IBrasatecSatellitesProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// A zero pointer gives null. Otherwise the wrapper is non-owning, so disposing it leaves the
  /// native satellites object in place.
  /// </summary>
  public static IBrasatecSatellitesProxy getBrasatecSatellites(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeGnss.IBrasatecSatellitesProxy_getBrasatecSatellites(IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecSatellitesProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecSatellitesProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual SatelliteMaskParameterTypeVector listSupportedSatelliteMaskParameterTypes() {
    // The returned vector owns its native storage.
    SatelliteMaskParameterTypeVector ret = new SatelliteMaskParameterTypeVector(NativeGnss.IBrasatecSatellitesProxy_listSupportedSatelliteMaskParameterTypes(swigCPtr), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual SatelliteTypeVector listSupportedSatelliteTypes() {
    SatelliteTypeVector ret = new SatelliteTypeVector(NativeGnss.IBrasatecSatellitesProxy_listSupportedSatelliteTypes(swigCPtr), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual ISatelliteMaskParameterProxy createSatelliteMaskParameter(SatelliteMaskParameterTypeProxy type) {
    IntPtr cPtr = NativeGnss.IBrasatecSatellitesProxy_createSatelliteMaskParameter(swigCPtr, (int)type);
    // The caller owns the created mask parameter and should dispose it.
    ISatelliteMaskParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ISatelliteMaskParameterProxy(cPtr, true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual SatelliteMaskProxy getSatelliteMask() {
    IntPtr cPtr = NativeGnss.IBrasatecSatellitesProxy_getSatelliteMask(swigCPtr);
    // Each call yields a new owning wrapper, or null for a zero pointer. The caller releases each
    // one separately.
    SatelliteMaskProxy ret = (cPtr == IntPtr.Zero) ? null : new SatelliteMaskProxy(cPtr, true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setSatelliteMask(SatelliteMaskProxy satelliteMask) {
    // The mask is passed by handle, and the caller's wrapper keeps its ownership.
    NativeGnss.IBrasatecSatellitesProxy_setSatelliteMask(swigCPtr, SatelliteMaskProxy.GetHandleRef(satelliteMask));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void setSatelliteEnabled(ISatelliteProxy satellite, bool enabled) {
    NativeGnss.IBrasatecSatellitesProxy_setSatelliteEnabled(swigCPtr, ISatelliteProxy.GetHandle(satellite), enabled);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void resetSatelliteTracking() {
    NativeGnss.IBrasatecSatellitesProxy_resetSatelliteTracking(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void startSatelliteStreaming() {
    NativeGnss.IBrasatecSatellitesProxy_startSatelliteStreaming(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void stopSatelliteStreaming() {
    NativeGnss.IBrasatecSatellitesProxy_stopSatelliteStreaming(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void addSatelliteUpdateListener(ISatelliteUpdateListenerProxy listener) {
    // Add and remove share the GetHandle helper, so the same listener resolves to the same native
    // pointer.
    NativeGnss.IBrasatecSatellitesProxy_addSatelliteUpdateListener(swigCPtr, ISatelliteUpdateListenerProxy.GetHandle(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void removeSatelliteUpdateListener(ISatelliteUpdateListenerProxy listener) {
    NativeGnss.IBrasatecSatellitesProxy_removeSatelliteUpdateListener(swigCPtr, ISatelliteUpdateListenerProxy.GetHandle(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }
}

}
