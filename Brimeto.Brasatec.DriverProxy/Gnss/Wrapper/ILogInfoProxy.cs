/*
 * Wraps a native log-info object in a managed handle and forwards each call through NativeGnss,
 * throwing any exception the native side left pending once the call returns. Each instance holds a
 * HandleRef and an ownership flag. Dispose deletes the native object only while that flag is set,
 * and the finalizer uses the same path. The static getters accept an ILogInfoProxy, which may be
 * null, and pass its pointer to a native function. They wrap a nonzero result in a non-owning
 * proxy of the narrower type and return null for a zero pointer. Equality and hashing compare
 * native addresses.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ILogInfoProxy : IDisposable {
  /// <summary>
  /// True when this wrapper must delete the native object. It is protected so that derived wrappers
  /// clear this same flag in their own Dispose before deleting through their own pointer.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// HandleRef keeps this wrapper reachable until each platform-invoke call returns, so the
  /// finalizer cannot delete the native object while a call is still running.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Pass true for cMemoryOwn only when the native object is handed over, as clone does. Every
  /// static getter here passes false.
  /// </summary>
  internal ILogInfoProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ILogInfoProxy obj) {
    // Null maps to a zero-pointer handle, so the static getters pass a null argument on to native
    // code instead of failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs the same Dispose as an explicit call, so deletion happens at most once and only if
  /// ownership is still held.
  /// </summary>
  ~ILogInfoProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on the instance serializes an explicit Dispose against any other Dispose call on the
    // same object.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // The flag is cleared before the delete, so a repeated Dispose cannot delete the object a
        // second time.
        swigCMemOwn = false;
        NativeGnss.delete_ILogInfoProxy(swigCPtr);
      }
      // The handle is zeroed for non-owning wrappers too, so any later call passes a zero pointer
      // to native code.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Distinct wrapper instances over the same native address compare equal. All disposed wrappers
  /// have a zero handle and also compare equal to one another.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ILogInfoProxy) 
      equal = (((ILogInfoProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    // The cast keeps only the low 32 bits of the address. Equal handles still give equal hashes,
    // so this matches Equals.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual LoggingInfoTypeProxy getLoggingInfoType() {
    // The native int is cast straight to the enum, so a value with no named member still comes
    // through as that number.
    int ret = NativeGnss.ILogInfoProxy_getLoggingInfoType(swigCPtr);
    // The native side records an error instead of raising it, so every wrapper checks for a
    // pending exception after the call and throws it here.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return (LoggingInfoTypeProxy)ret;
  }

  public virtual ILogInfoProxy clone() {
    // The result owns its native copy, so disposing it, or letting it be finalized, deletes that
    // copy.
    ILogInfoProxy ret = new ILogInfoProxy(NativeGnss.ILogInfoProxy_clone(swigCPtr), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static IAvailableMemoryProxy getAvailableMemory(ILogInfoProxy iObj) {
    // The returned proxy does not own its object, so its Dispose never deletes the native memory.
    // It is null whenever the native call yields a zero pointer.
    IntPtr cPtr = NativeGnss.ILogInfoProxy_getAvailableMemory(ILogInfoProxy.GetCPtr(iObj));
    IAvailableMemoryProxy ret = (cPtr == IntPtr.Zero) ? null : new IAvailableMemoryProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILogFileInfoProxy getLogFileInfo(ILogInfoProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogInfoProxy_getLogFileInfo(ILogInfoProxy.GetCPtr(iObj));
    ILogFileInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogFileInfoProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILogSessionStateProxy getLogSessionState(ILogInfoProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogInfoProxy_getLogSessionState(ILogInfoProxy.GetCPtr(iObj));
    ILogSessionStateProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogSessionStateProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILogStartTimeProxy getLogStartTime(ILogInfoProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogInfoProxy_getLogStartTime(ILogInfoProxy.GetCPtr(iObj));
    ILogStartTimeProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogStartTimeProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILogStateProxy getLogState(ILogInfoProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogInfoProxy_getLogState(ILogInfoProxy.GetCPtr(iObj));
    ILogStateProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogStateProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILogSurveyModeProxy getLogSurveyMode(ILogInfoProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogInfoProxy_getLogSurveyMode(ILogInfoProxy.GetCPtr(iObj));
    ILogSurveyModeProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogSurveyModeProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILogSurveyMotionStateProxy getLogSurveyMotionState(ILogInfoProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogInfoProxy_getLogSurveyMotionState(ILogInfoProxy.GetCPtr(iObj));
    ILogSurveyMotionStateProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogSurveyMotionStateProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILogSurveyTypeProxy getLogSurveyType(ILogInfoProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogInfoProxy_getLogSurveyType(ILogInfoProxy.GetCPtr(iObj));
    ILogSurveyTypeProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogSurveyTypeProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILogTimeProxy getLogTime(ILogInfoProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogInfoProxy_getLogTime(ILogInfoProxy.GetCPtr(iObj));
    ILogTimeProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogTimeProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILogTimeFastStaticProxy getLogTimeFastStatic(ILogInfoProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogInfoProxy_getLogTimeFastStatic(ILogInfoProxy.GetCPtr(iObj));
    ILogTimeFastStaticProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogTimeFastStaticProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Same pattern as getAvailableMemory: pass the pointer, wrap a nonzero result without taking
  /// ownership, then check for a pending exception.
  /// </summary>
  public static ILogTimeToGoProxy getLogTimeToGo(ILogInfoProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogInfoProxy_getLogTimeToGo(ILogInfoProxy.GetCPtr(iObj));
    ILogTimeToGoProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogTimeToGoProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILogAntennaHeightProxy getLogAntennaHeight(ILogInfoProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogInfoProxy_getLogAntennaHeight(ILogInfoProxy.GetCPtr(iObj));
    ILogAntennaHeightProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogAntennaHeightProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILogPointNameProxy getLogPointName(ILogInfoProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogInfoProxy_getLogPointName(ILogInfoProxy.GetCPtr(iObj));
    ILogPointNameProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogPointNameProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILogElevationMaskProxy getLogElevationMask(ILogInfoProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogInfoProxy_getLogElevationMask(ILogInfoProxy.GetCPtr(iObj));
    ILogElevationMaskProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogElevationMaskProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILogSessionNameProxy getLogSessionName(ILogInfoProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogInfoProxy_getLogSessionName(ILogInfoProxy.GetCPtr(iObj));
    ILogSessionNameProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogSessionNameProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILogIntervalProxy getLogInterval(ILogInfoProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogInfoProxy_getLogInterval(ILogInfoProxy.GetCPtr(iObj));
    ILogIntervalProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogIntervalProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILogAntennaProxy getLogAntenna(ILogInfoProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogInfoProxy_getLogAntenna(ILogInfoProxy.GetCPtr(iObj));
    ILogAntennaProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogAntennaProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The last getter follows the same rules: a null iObj is passed on as a zero pointer, and a zero
  /// result comes back as null.
  /// </summary>
  public static ILogStaticEpochsProxy getLogStaticEpochs(ILogInfoProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogInfoProxy_getLogStaticEpochs(ILogInfoProxy.GetCPtr(iObj));
    ILogStaticEpochsProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogStaticEpochsProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
