namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native tilted measurement interface of a GNSS receiver.
/// </summary>
public class IBrasatecTiltedMeasurementProxy : IBrasatecInterfaceProxy {
  /// <summary>
  /// This class holds the derived pointer, while the base receives the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  public IBrasatecTiltedMeasurementProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IBrasatecTiltedMeasurementProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBrasatecTiltedMeasurementProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecTiltedMeasurementProxy() {
    Dispose();
  }

  /// <summary>
  /// Only an owning wrapper deletes. The flag is cleared first, so a repeated call frees nothing.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_IBrasatecTiltedMeasurementProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Returns null for a zero pointer. Otherwise the wrapper is non-owning, so disposing it leaves
  /// the native object alive.
  /// </summary>
  public static IBrasatecTiltedMeasurementProxy getBrasatecTiltedMeasurement(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeGnss.IBrasatecTiltedMeasurementProxy_getBrasatecTiltedMeasurement(IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecTiltedMeasurementProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecTiltedMeasurementProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual TiltSensorCalibrationStateProxy getTiltSensorCalibrationState() {
    // The native int is cast without a range check. An undefined value is returned as its raw
    // number.
    TiltSensorCalibrationStateProxy ret = (TiltSensorCalibrationStateProxy)NativeGnss.IBrasatecTiltedMeasurementProxy_getTiltSensorCalibrationState(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void startPositioning(double reducedAntennaHeight) {
    // The height crosses unchanged, with no range check in this wrapper.
    NativeGnss.IBrasatecTiltedMeasurementProxy_startPositioning(swigCPtr, reducedAntennaHeight);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void stopPositioning() {
    NativeGnss.IBrasatecTiltedMeasurementProxy_stopPositioning(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void addPositionListener(IPositionListenerProxy listener) {
    // Add and remove share GetNativeHandle, so removal matches the registered pointer.
    NativeGnss.IBrasatecTiltedMeasurementProxy_addPositionListener(swigCPtr, IPositionListenerProxy.GetNativeHandle(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void removePositionListener(IPositionListenerProxy listener) {
    NativeGnss.IBrasatecTiltedMeasurementProxy_removePositionListener(swigCPtr, IPositionListenerProxy.GetNativeHandle(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void addStreamingStateChangedListener(IStreamingStateChangedListenerProxy listener) {
    // Both streaming-state methods use getCPtr, keeping add and remove paired on one handle.
    NativeGnss.IBrasatecTiltedMeasurementProxy_addStreamingStateChangedListener(swigCPtr, IStreamingStateChangedListenerProxy.getCPtr(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void removeStreamingStateChangedListener(IStreamingStateChangedListenerProxy listener) {
    NativeGnss.IBrasatecTiltedMeasurementProxy_removeStreamingStateChangedListener(swigCPtr, IStreamingStateChangedListenerProxy.getCPtr(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }
}

}
