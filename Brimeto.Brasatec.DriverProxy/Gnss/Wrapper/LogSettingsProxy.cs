/*
 * Wraps native log settings: a session type plus a set of log parameters that are looked up by
 * parameter type. Enum arguments travel to NativeGnss as integers, and parameters are handed over
 * as raw handles. After every call, any pending native exception is rethrown.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

public class LogSettingsProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LogSettingsProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(LogSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LogSettingsProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_LogSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    LogSettingsProxy rhs = obj as LogSettingsProxy;
    if (rhs == null) return false;
    // Equality compares native addresses only, so two wrappers around the same native object are
    // equal whatever their ownership flags are.
    return (swigCPtr.Handle.ToInt64() == rhs.swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    // The hash is the address narrowed to int, which keeps it consistent with Equals because equal
    // addresses give equal hashes.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public SurveyLogSessionTypeProxy getLogSessionType() {
    SurveyLogSessionTypeProxy ret = (SurveyLogSessionTypeProxy)NativeGnss.CSharp_LogSettingsProxy_getLogSessionType(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public void setLogSessionType(SurveyLogSessionTypeProxy logSessionType) {
    NativeGnss.CSharp_LogSettingsProxy_setLogSessionType(swigCPtr, (int)logSessionType);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  /// <summary>
  /// The native object is created and wrapped with ownership before the pending-exception check
  /// runs, so if that check throws, the finalizer is left to release the half-built wrapper.
  /// </summary>
  public LogSettingsProxy(SurveyLogSessionTypeProxy logSessionType) : this(NativeGnss.CSharp_new_LogSettingsProxy((int)logSessionType), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public ILogParameterProxy getLogParameter(LogParameterTypeProxy logParameterType) {
    IntPtr tmpRet = NativeGnss.CSharp_LogSettingsProxy_getLogParameter(swigCPtr, (int)logParameterType);
    // A zero pointer gives null; any other result is wrapped with ownership set to false.
    ILogParameterProxy ret = (tmpRet == IntPtr.Zero) ? null : new ILogParameterProxy(tmpRet, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public bool hasLogParameter(LogParameterTypeProxy logParameterType) {
    bool ret = NativeGnss.CSharp_LogSettingsProxy_hasLogParameter(swigCPtr, (int)logParameterType);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public void add(ILogParameterProxy logParameter) {
    // A null logParameter is not rejected on the managed side; GetCPtr sends it as a zero handle.
    NativeGnss.CSharp_LogSettingsProxy_add(swigCPtr, ILogParameterProxy.GetCPtr(logParameter));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
