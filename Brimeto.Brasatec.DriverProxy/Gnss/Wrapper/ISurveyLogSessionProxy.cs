namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native data log session; the static getters give its typed views.
/// </summary>
public class ISurveyLogSessionProxy : IDisposable {
  /// <summary>
  /// Null or zero after Dispose; every native call passes this handle as it stands.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn true means Dispose deletes the native session; false leaves the native object to
  /// its existing owner.
  /// </summary>
  public ISurveyLogSessionProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISurveyLogSessionProxy obj) {
    // A null session is passed to native code as a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISurveyLogSessionProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so repeated calls, including the one from the
          // finalizer, delete the native object at most once.
          swigCMemOwn = false;
          NativeGnss.delete_ISurveyLogSessionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual SurveyLogSessionTypeProxy getSurveyLogSessionType() {
    // The native value is cast straight to the enum, with no check that it is a defined member.
    SurveyLogSessionTypeProxy ret = (SurveyLogSessionTypeProxy)NativeGnss.ISurveyLogSessionProxy_getSurveyLogSessionType(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual LogParameterTypeVector listSupportedSessionLogParameterTypes() {
    // The vector wrapper is created as owner, so disposing it frees the native vector.
    LogParameterTypeVector ret = new LogParameterTypeVector(NativeGnss.ISurveyLogSessionProxy_listSupportedSessionLogParameterTypes(swigCPtr), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual LogSettingsProxy getCurrentLogSettings() {
    IntPtr cPtr = NativeGnss.ISurveyLogSessionProxy_getCurrentLogSettings(swigCPtr);
    // A zero pointer gives null. Otherwise the new wrapper owns the settings, and disposing it
    // deletes them.
    LogSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new LogSettingsProxy(cPtr, true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void addLogInfoListener(ILogInfoListenerProxy listener) {
    NativeGnss.ISurveyLogSessionProxy_addLogInfoListener(swigCPtr, ILogInfoListenerProxy.GetCPtr(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void removeLogInfoListener(ILogInfoListenerProxy listener) {
    NativeGnss.ISurveyLogSessionProxy_removeLogInfoListener(swigCPtr, ILogInfoListenerProxy.GetCPtr(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public static IFastStaticSurveyLogSessionProxy getFastStaticSurveyLogSession(ISurveyLogSessionProxy iObj) {
    IntPtr cPtr = NativeGnss.ISurveyLogSessionProxy_getFastStaticSurveyLogSession(ISurveyLogSessionProxy.getCPtr(iObj));
    // Created with cMemoryOwn false, so disposing the returned view never deletes the native
    // object. A null iObj reaches native code as a zero handle.
    IFastStaticSurveyLogSessionProxy ret = (cPtr == IntPtr.Zero) ? null : new IFastStaticSurveyLogSessionProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
