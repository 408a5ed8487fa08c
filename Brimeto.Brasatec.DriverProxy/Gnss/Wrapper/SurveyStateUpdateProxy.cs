/*
 * Wraps a native update message carrying a single survey state value, built from a
 * SurveyStateProxy and read back with getSurveyState. The public constructor makes the wrapper the
 * owner, so Dispose or the finalizer deletes the native object. Any exception NativeGnss records
 * as pending during a call is thrown after the call returns.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class SurveyStateUpdateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SurveyStateUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(SurveyStateUpdateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SurveyStateUpdateProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_SurveyStateUpdateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is SurveyStateUpdateProxy) {
      IntPtr otherCPtr = ((SurveyStateUpdateProxy)obj).swigCPtr.Handle;
      equal = (otherCPtr.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The enum goes to native code as its int value.
  /// </summary>
  public SurveyStateUpdateProxy(SurveyStateProxy surveyState) : this(NativeGnss.CSharp_new_SurveyStateUpdateProxy((int)surveyState), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public SurveyStateProxy getSurveyState() {
    // The returned int is cast back to SurveyStateProxy with no range check, so a value without a
    // named member passes through unchanged.
    SurveyStateProxy ret = (SurveyStateProxy)NativeGnss.CSharp_SurveyStateUpdateProxy_getSurveyState(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
