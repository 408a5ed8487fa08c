/*
 * Wraps a native survey data-logging interface: it starts and ends surveys, reports motion state,
 * log settings, interval and logging status, and lists the session types and log parameters on
 * offer. Every call goes through NativeGnss with the stored handle and then rethrows any exception
 * the native side left pending. Returned objects differ in ownership. Sessions and settings come
 * back as borrowed wrappers that never delete their native object. Vectors and created log
 * parameters are owned, so disposing them frees native memory. getBrasatecDataLogSurvey derives
 * this view from a general interface proxy and yields null when the native side returns no object.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

public class IBrasatecDataLogSurveyProxy : IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  internal IBrasatecDataLogSurveyProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_IBrasatecDataLogSurveyProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IBrasatecDataLogSurveyProxy obj) {
    return ((object)obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecDataLogSurveyProxy() {    
    Dispose();
  }

  /// <summary>
  /// Ownership is dropped before the native delete and the handle zeroed afterwards, so repeated
  /// Dispose or a later finalizer call does nothing; GC.SuppressFinalize then skips the finalizer
  /// for an object already released.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_IBrasatecDataLogSurveyProxy(swigCPtr);
        }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  /// <summary>
  /// Equality is identity of the native object. Two wrappers built around the same pointer are
  /// equal even though they are distinct managed instances.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IBrasatecDataLogSurveyProxy)
      equal = (swigCPtr.Handle == ((IBrasatecDataLogSurveyProxy)obj).swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    // The native address is truncated to 32 bits, so distinct objects may share a hash. Equal
    // handles always hash alike, which keeps this consistent with Equals.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual SurveyMotionStateProxy getCurrentSurveyMotionState() {
    int ret = NativeGnss.CSharp_IBrasatecDataLogSurveyProxy_getCurrentSurveyMotionState(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    // The native int is cast straight to the enum; C# does not check it, so a value with no named
    // member still comes back without error.
    return (SurveyMotionStateProxy)ret;
  }

  public virtual ISurveyLogSessionProxy getRunningSurveyLogSession() {
    IntPtr cPtr = NativeGnss.CSharp_IBrasatecDataLogSurveyProxy_getRunningSurveyLogSession(swigCPtr);
    // A zero pointer means null. Otherwise the session wrapper is non-owning, so disposing it
    // leaves the native session alive.
    ISurveyLogSessionProxy ret = (cPtr == IntPtr.Zero) ? null : new ISurveyLogSessionProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual LogSettingsProxy getCurrentLogSettings() {
    IntPtr cPtr = NativeGnss.CSharp_IBrasatecDataLogSurveyProxy_getCurrentLogSettings(swigCPtr);
    LogSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new LogSettingsProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getLogInterval() {
    double ret = NativeGnss.CSharp_IBrasatecDataLogSurveyProxy_getLogInterval(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isLoggingActive() {
    bool ret = NativeGnss.CSharp_IBrasatecDataLogSurveyProxy_isLoggingActive(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual ISurveyLogSessionProxy startSurvey(LogSettingsProxy logSettings) {
    // Only the settings' native pointer is passed, via LogSettingsProxy.GetCPtr. The session that
    // comes back is non-owning, like getRunningSurveyLogSession.
    IntPtr cPtr = NativeGnss.CSharp_IBrasatecDataLogSurveyProxy_startSurvey(swigCPtr, LogSettingsProxy.GetCPtr(logSettings));
    ISurveyLogSessionProxy ret = (cPtr == IntPtr.Zero) ? null : new ISurveyLogSessionProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void endSurvey() {
    NativeGnss.CSharp_IBrasatecDataLogSurveyProxy_endSurvey(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual SurveyLogSessionTypeVector listSupportedSessionTypes() {
    // The vector is wrapped with ownership, so disposing it frees the native list.
    SurveyLogSessionTypeVector ret = new SurveyLogSessionTypeVector(NativeGnss.CSharp_IBrasatecDataLogSurveyProxy_listSupportedSessionTypes(swigCPtr), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isSupported(SurveyLogSessionTypeProxy surveyLogSessionType) {
    // The two isSupported overloads reach separate native entry points, __SWIG_0 and __SWIG_1. The
    // enum arguments travel as plain ints.
    bool ret = NativeGnss.CSharp_IBrasatecDataLogSurveyProxy_isSupported__SWIG_0(swigCPtr, (int)surveyLogSessionType);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual LogParameterTypeVector listSupportedSurveyLogParameters(SurveyLogSessionTypeProxy surveyLogSessionType) {
    LogParameterTypeVector ret = new LogParameterTypeVector(NativeGnss.CSharp_IBrasatecDataLogSurveyProxy_listSupportedSurveyLogParameters(swigCPtr, (int)surveyLogSessionType), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isSupported(SurveyLogSessionTypeProxy surveyLogSessionType, LogParameterTypeProxy logParameterType) {
    bool ret = NativeGnss.CSharp_IBrasatecDataLogSurveyProxy_isSupported__SWIG_1(swigCPtr, (int)surveyLogSessionType, (int)logParameterType);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual ILogParameterProxy createLogParameter(LogParameterTypeProxy logParameterType) {
    IntPtr cPtr = NativeGnss.CSharp_IBrasatecDataLogSurveyProxy_createLogParameter(swigCPtr, (int)logParameterType);
    // Unlike the session getters, this wrapper owns the new native parameter. Disposing it deletes
    // that parameter, so callers should release it when done.
    ILogParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogParameterProxy(cPtr, true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static IBrasatecDataLogSurveyProxy getBrasatecDataLogSurvey(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeGnss.CSharp_IBrasatecDataLogSurveyProxy_getBrasatecDataLogSurvey(IBrasatecInterfaceProxy.getCPtr(iObj));
    // null when the native side returns a zero pointer. Otherwise the result is a non-owning view
    // over the same object as iObj.
    IBrasatecDataLogSurveyProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecDataLogSurveyProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
