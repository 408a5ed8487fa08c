namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native reference station.
/// </summary>
public class ReferenceStationProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn true, Dispose deletes the native station.
  /// ReferenceStationUpdateProxy.getReferenceStation passes false, so stations obtained there are
  /// never deleted by this wrapper.
  /// </summary>
  public ReferenceStationProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper is passed to native code as a zero handle.
  /// </summary>
  public static HandleRef getCPtr(ReferenceStationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ReferenceStationProxy() {
    Dispose();
  }

  /// <summary>
  /// Native delete runs at most once and only for an owning wrapper; the handle is zeroed either
  /// way, so repeated calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ReferenceStationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual CoordinatesProxy getCoordinates() {
    IntPtr cPtr = NativeGnss.ReferenceStationProxy_getCoordinates(swigCPtr);
    // Built with the owning flag set to true, unlike the station returned by
    // ReferenceStationUpdateProxy. A zero native pointer gives null.
    CoordinatesProxy ret = (cPtr == IntPtr.Zero) ? null : new CoordinatesProxy(cPtr, true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual AdvancedBaseDataProxy getAdvancedBaseData() {
    IntPtr cPtr = NativeGnss.ReferenceStationProxy_getAdvancedBaseData(swigCPtr);
    // Same ownership and null rule as getCoordinates.
    AdvancedBaseDataProxy ret = (cPtr == IntPtr.Zero) ? null : new AdvancedBaseDataProxy(cPtr, true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual string getName() {
    string ret = NativeGnss.ReferenceStationProxy_getName(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual int getID() {
    int ret = NativeGnss.ReferenceStationProxy_getID(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getAntennaHeight() {
    double ret = NativeGnss.ReferenceStationProxy_getAntennaHeight(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
