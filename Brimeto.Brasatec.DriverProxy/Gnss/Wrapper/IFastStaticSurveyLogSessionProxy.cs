/*
 * Drives a fast static survey log session on a native object by adding three measurement commands
 * to the ISurveyLogSessionProxy wrapper. Each command passes the native pointer of a
 * LogSettingsProxy along with this object's pointer, then rethrows any exception the native call
 * recorded. Construction, disposal and equality work as in the other wrappers: the base gets an
 * upcast pointer, this class keeps the derived one, and an owned native object is deleted before
 * base.Dispose runs.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class IFastStaticSurveyLogSessionProxy : ISurveyLogSessionProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn goes to the base, where the inherited swigCMemOwn holds it, and this class reads it
  /// back in Dispose.
  /// </summary>
  internal IFastStaticSurveyLogSessionProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IFastStaticSurveyLogSessionProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IFastStaticSurveyLogSessionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFastStaticSurveyLogSessionProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_IFastStaticSurveyLogSessionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IFastStaticSurveyLogSessionProxy) {
      HandleRef tmp = ((IFastStaticSurveyLogSessionProxy)obj).swigCPtr;
      equal = (tmp.Handle == swigCPtr.Handle);
    } else {
      equal = false;
    }
    return equal;
  }

  public override int GetHashCode() {
    // Casting the 64-bit address to int keeps only its low 32 bits, so distinct objects can share
    // a hash, while Equals still compares full addresses.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void startMeasurement(LogSettingsProxy measureLogSettings) {
    // Only the settings object's native pointer is passed, and this wrapper keeps no reference to
    // it after the call.
    NativeGnss.IFastStaticSurveyLogSessionProxy_startMeasurement(swigCPtr, LogSettingsProxy.GetCPtr(measureLogSettings));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void cancelMeasurement(LogSettingsProxy measureLogSettings) {
    NativeGnss.IFastStaticSurveyLogSessionProxy_cancelMeasurement(swigCPtr, LogSettingsProxy.GetCPtr(measureLogSettings));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void storeMeasurement(LogSettingsProxy measureLogSettings) {
    NativeGnss.IFastStaticSurveyLogSessionProxy_storeMeasurement(swigCPtr, LogSettingsProxy.GetCPtr(measureLogSettings));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
