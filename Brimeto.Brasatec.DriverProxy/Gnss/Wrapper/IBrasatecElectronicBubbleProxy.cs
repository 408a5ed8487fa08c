namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native electronic bubble interface of a GNSS receiver.
/// </summary>
public class IBrasatecElectronicBubbleProxy : IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer, while this class keeps the original pointer for its own
  /// native calls.
  /// </summary>
  public IBrasatecElectronicBubbleProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IBrasatecElectronicBubbleProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle.
  /// </summary>
  public static HandleRef getCPtr(IBrasatecElectronicBubbleProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalization goes through Dispose, so an owned native object is still deleted.
  /// </summary>
  ~IBrasatecElectronicBubbleProxy() {
    Dispose();
  }

  /// <summary>
  /// The handle is reset only when it was non-zero. Either way, finalization is suppressed and the
  /// base class disposes its own handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_IBrasatecElectronicBubbleProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Returns null when iObj gives a zero pointer. A non-null result does not own its native object,
  /// so disposing it deletes nothing.
  /// </summary>
  public static IBrasatecElectronicBubbleProxy getBrasatecElectronicBubble(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeGnss.IBrasatecElectronicBubbleProxy_getBrasatecElectronicBubble(IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecElectronicBubbleProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecElectronicBubbleProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual ElectronicBubbleStateProxy getElectronicBubbleState() {
    // The int is cast with no range check, so undefined enum values pass through.
    ElectronicBubbleStateProxy ret = (ElectronicBubbleStateProxy)NativeGnss.IBrasatecElectronicBubbleProxy_getElectronicBubbleState(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual TiltValuesProxy getTiltValues() {
    IntPtr cPtr = NativeGnss.IBrasatecElectronicBubbleProxy_getTiltValues(swigCPtr);
    // A non-null result owns its native object, so the caller should dispose it.
    TiltValuesProxy ret = (cPtr == IntPtr.Zero) ? null : new TiltValuesProxy(cPtr, true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual CalibrationAgeInformationProxy getCalibrationAgeInformation() {
    IntPtr cPtr = NativeGnss.IBrasatecElectronicBubbleProxy_getCalibrationAgeInformation(swigCPtr);
    // Null on a zero pointer. Otherwise the returned wrapper owns the native object and the caller
    // disposes it.
    CalibrationAgeInformationProxy ret = (cPtr == IntPtr.Zero) ? null : new CalibrationAgeInformationProxy(cPtr, true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setCalibrationAgeLimit(int calibrationAgeLimit) {
    NativeGnss.IBrasatecElectronicBubbleProxy_setCalibrationAgeLimit(swigCPtr, calibrationAgeLimit);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void startStreamingTiltValues() {
    // This overload passes no rate to native code.
    NativeGnss.IBrasatecElectronicBubbleProxy_startStreamingTiltValues__SWIG_0(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void startStreamingTiltValues(TiltRateProxy tiltRate) {
    // The rate crosses as its underlying int value.
    NativeGnss.IBrasatecElectronicBubbleProxy_startStreamingTiltValues__SWIG_1(swigCPtr, (int)tiltRate);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void stopStreamingTiltValues() {
    NativeGnss.IBrasatecElectronicBubbleProxy_stopStreamingTiltValues(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  /// <summary>
  /// Only the listener's native handle is passed. This class keeps no managed reference to the
  /// listener, so its lifetime is up to the caller.
  /// </summary>
  public virtual void addTiltValuesListener(ITiltValuesListenerProxy listener) {
    NativeGnss.IBrasatecElectronicBubbleProxy_addTiltValuesListener(swigCPtr, ITiltValuesListenerProxy.GetCPtr(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void removeTiltValuesListener(ITiltValuesListenerProxy listener) {
    NativeGnss.IBrasatecElectronicBubbleProxy_removeTiltValuesListener(swigCPtr, ITiltValuesListenerProxy.GetCPtr(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  /// <summary>
  /// As with tilt listeners, no managed reference to the listener is kept here.
  /// </summary>
  public virtual void addElectronicBubbleStateListener(IElectronicBubbleStateListenerProxy listener) {
    NativeGnss.IBrasatecElectronicBubbleProxy_addElectronicBubbleStateListener(swigCPtr, IElectronicBubbleStateListenerProxy.GetCPtr(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void removeElectronicBubbleStateListener(IElectronicBubbleStateListenerProxy listener) {
    NativeGnss.IBrasatecElectronicBubbleProxy_removeElectronicBubbleStateListener(swigCPtr, IElectronicBubbleStateListenerProxy.GetCPtr(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }
}

}
