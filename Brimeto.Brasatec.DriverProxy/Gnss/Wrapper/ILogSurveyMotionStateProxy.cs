/*
 * Wraps a native log entry that records a survey motion state and reads it as
 * SurveyMotionStateProxy through NativeGnss. The wrapper owns its native object only when created
 * with cMemoryOwn true, and Dispose releases it at most once.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ILogSurveyMotionStateProxy : ILogInfoProxy {
  private HandleRef swigCPtr;

  internal ILogSurveyMotionStateProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_ILogSurveyMotionStateProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ILogSurveyMotionStateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogSurveyMotionStateProxy() {
    Dispose();
  }

  public override void Dispose() {
    // The lock serializes Dispose calls on the same instance, so ownership is checked and cleared
    // as one step.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_ILogSurveyMotionStateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (obj == null)
      return false;

    if (!(obj is ILogSurveyMotionStateProxy))
      return false;

    HandleRef p = ((ILogSurveyMotionStateProxy)obj).swigCPtr;

    return (swigCPtr.Handle.ToInt64()  == p.Handle.ToInt64());
  }

  public override int GetHashCode() {
    return ((int)swigCPtr.Handle.ToInt64());
  }

  public virtual SurveyMotionStateProxy getSurveyMotionState() {
    SurveyMotionStateProxy ret = (SurveyMotionStateProxy)NativeGnss.CSharp_ILogSurveyMotionStateProxy_getSurveyMotionState(swigCPtr);
    // Throwing here means a failed native read never hands its value to the caller.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
