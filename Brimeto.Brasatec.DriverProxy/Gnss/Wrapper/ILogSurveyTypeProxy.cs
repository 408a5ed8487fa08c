namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native survey type information of a data log session.
/// </summary>
public class ILogSurveyTypeProxy : ILogInfoProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer; this class keeps the derived pointer for getSurveyType.
  /// </summary>
  public ILogSurveyTypeProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ILogSurveyTypeProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ILogSurveyTypeProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogSurveyTypeProxy() {
    Dispose();
  }

  /// <summary>
  /// Clearing the ownership flag before the delete prevents base.Dispose from freeing the object a
  /// second time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ILogSurveyTypeProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual SurveyTypeProxy getSurveyType() {
    // The native value is cast directly to SurveyTypeProxy, with no range check here.
    SurveyTypeProxy ret = (SurveyTypeProxy)NativeGnss.ILogSurveyTypeProxy_getSurveyType(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
