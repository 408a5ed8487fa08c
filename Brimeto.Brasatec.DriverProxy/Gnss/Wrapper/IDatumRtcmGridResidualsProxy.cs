namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native grid residuals of RTCM datum parameters.
/// </summary>
public class IDatumRtcmGridResidualsProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. Pass false for objects owned
  /// elsewhere.
  /// </summary>
  public IDatumRtcmGridResidualsProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, which native code receives as a null pointer.
  /// </summary>
  public static HandleRef GetCPtr(IDatumRtcmGridResidualsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer routes through Dispose, so an owned native object left undisposed is deleted on
  /// the finalizer thread.
  /// </summary>
  ~IDatumRtcmGridResidualsProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle marks a disposed or empty wrapper. The check makes repeat calls skip the
      // delete.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete, so a later call cannot delete the same
          // object twice.
          swigCMemOwn = false;
          NativeGnss.delete_IDatumRtcmGridResidualsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs on every path, so an explicitly disposed wrapper is not finalized.
      GC.SuppressFinalize(this);
    }
  }

  public virtual int getMessageNumber() {
    int ret = NativeGnss.IDatumRtcmGridResidualsProxy_getMessageNumber(swigCPtr);
    // Each getter checks for a pending native exception right after the call and throws it here,
    // before the value is returned.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual int getSystemIDNumber() {
    int ret = NativeGnss.IDatumRtcmGridResidualsProxy_getSystemIDNumber(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual int getHorizontalShiftIndicator() {
    int ret = NativeGnss.IDatumRtcmGridResidualsProxy_getHorizontalShiftIndicator(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual int getVerticalShiftIndicator() {
    int ret = NativeGnss.IDatumRtcmGridResidualsProxy_getVerticalShiftIndicator(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getGridAreaLatOrigin() {
    double ret = NativeGnss.IDatumRtcmGridResidualsProxy_getGridAreaLatOrigin(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getGridAreaLongOrigin() {
    double ret = NativeGnss.IDatumRtcmGridResidualsProxy_getGridAreaLongOrigin(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getGridAreaLatSpacing() {
    double ret = NativeGnss.IDatumRtcmGridResidualsProxy_getGridAreaLatSpacing(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getGridAreaLongSpacing() {
    double ret = NativeGnss.IDatumRtcmGridResidualsProxy_getGridAreaLongSpacing(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getMeanLatOffset() {
    double ret = NativeGnss.IDatumRtcmGridResidualsProxy_getMeanLatOffset(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getMeanLongOffset() {
    double ret = NativeGnss.IDatumRtcmGridResidualsProxy_getMeanLongOffset(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getMeanAltOffset() {
    double ret = NativeGnss.IDatumRtcmGridResidualsProxy_getMeanAltOffset(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual DoubleVectorGNSS getLatOffsets() {
    IntPtr cPtr = NativeGnss.IDatumRtcmGridResidualsProxy_getLatOffsets(swigCPtr);
    // The vector is wrapped without ownership, so disposing it frees nothing. A zero pointer gives
    // null.
    DoubleVectorGNSS ret = (cPtr == IntPtr.Zero) ? null : new DoubleVectorGNSS(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual DoubleVectorGNSS getLongOffsets() {
    IntPtr cPtr = NativeGnss.IDatumRtcmGridResidualsProxy_getLongOffsets(swigCPtr);
    // This uses the same non-owning wrap as the latitude offsets.
    DoubleVectorGNSS ret = (cPtr == IntPtr.Zero) ? null : new DoubleVectorGNSS(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual DoubleVectorGNSS getAltOffsets() {
    IntPtr cPtr = NativeGnss.IDatumRtcmGridResidualsProxy_getAltOffsets(swigCPtr);
    // This uses the same non-owning wrap as the latitude offsets.
    DoubleVectorGNSS ret = (cPtr == IntPtr.Zero) ? null : new DoubleVectorGNSS(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Interpolation methods and quality indicators come back as raw ints. No mapping to named values
  /// happens here.
  /// </summary>
  public virtual int getHorizontalInterpolationMethod() {
    int ret = NativeGnss.IDatumRtcmGridResidualsProxy_getHorizontalInterpolationMethod(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual int getVerticalInterpolationMethod() {
    int ret = NativeGnss.IDatumRtcmGridResidualsProxy_getVerticalInterpolationMethod(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual int getHorizontalGridQualityIndicator() {
    int ret = NativeGnss.IDatumRtcmGridResidualsProxy_getHorizontalGridQualityIndicator(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual int getVerticalGridQualityIndicator() {
    int ret = NativeGnss.IDatumRtcmGridResidualsProxy_getVerticalGridQualityIndicator(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual int getModifiedJulianDate() {
    // The value is returned as a plain int day count. No conversion to a date is done here.
    int ret = NativeGnss.IDatumRtcmGridResidualsProxy_getModifiedJulianDate(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
