namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native static single data log session.
/// </summary>
public class IStaticSingleSurveyLogSessionProxy : ISurveyLogSessionProxy {
  /// <summary>
  /// Pointer of this derived type, kept apart from the upcast pointer held by
  /// ISurveyLogSessionProxy.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer and the same ownership flag.
  /// </summary>
  public IStaticSingleSurveyLogSessionProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IStaticSingleSurveyLogSessionProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IStaticSingleSurveyLogSessionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IStaticSingleSurveyLogSessionProxy() {
    Dispose();
  }

  /// <summary>
  /// Clears swigCMemOwn before base.Dispose, so an owned session is deleted once, through this
  /// pointer.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_IStaticSingleSurveyLogSessionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

}
