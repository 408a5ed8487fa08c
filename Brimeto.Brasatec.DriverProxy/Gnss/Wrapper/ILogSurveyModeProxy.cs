/*
 * Wraps a native log entry holding a survey mode and returns it as SurveyModeProxy. The native
 * object's lifetime is tied to Dispose and the finalizer when this wrapper owns the memory.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ILogSurveyModeProxy : ILogInfoProxy {
  private HandleRef swigCPtr;

  internal ILogSurveyModeProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_ILogSurveyModeProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    // HandleRef keeps this wrapper reachable for the length of each native call that receives the
    // pointer, so the finalizer cannot delete the object mid-call.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ILogSurveyModeProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogSurveyModeProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Deletion runs only for an owning wrapper; a non-owning one just forgets the pointer
          // and leaves the native object alive.
          NativeGnss.CSharp_delete_ILogSurveyModeProxy(swigCPtr);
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

    if (!(obj is ILogSurveyModeProxy))
      return false;

    HandleRef p = ((ILogSurveyModeProxy)obj).swigCPtr;

    return (swigCPtr.Handle.ToInt64()  == p.Handle.ToInt64());
  }

  public override int GetHashCode() {
    return ((int)swigCPtr.Handle.ToInt64());
  }

  public virtual SurveyModeProxy getSurveyMode() {
    SurveyModeProxy ret = (SurveyModeProxy)NativeGnss.CSharp_ILogSurveyModeProxy_getSurveyMode(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
