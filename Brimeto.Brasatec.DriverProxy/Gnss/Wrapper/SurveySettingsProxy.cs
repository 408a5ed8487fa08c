/*
 * Holds a native survey settings object that groups a link parameter, a correction data source and
 * a list of RTK features, with getters, setters and an add call for them. Each method passes
 * swigCPtr to a NativeGnss function, then rethrows any exception NativeGnss reports as pending.
 * The two single-object getters return non-owning wrappers, while getFeatures returns a vector
 * that deletes its own native memory when disposed. Equality and hashing follow the native
 * address, not the field values.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class SurveySettingsProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SurveySettingsProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(SurveySettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SurveySettingsProxy() {
    Dispose();
  }

  /// <summary>
  /// Only an owning wrapper deletes the native object; afterwards the handle is zero, so a second
  /// call, such as from the finalizer, skips the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_SurveySettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Two wrappers are equal when they point at the same native object; anything that is not a
  /// SurveySettingsProxy, including null, gives false.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is SurveySettingsProxy) {
      IntPtr otherCPtr = ((SurveySettingsProxy)obj).swigCPtr.Handle;
      equal = (otherCPtr.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // On 64-bit the address is cut to its low 32 bits, so distinct objects can share a hash code,
    // which Equals still tells apart.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public SurveySettingsProxy() : this(NativeGnss.CSharp_new_SurveySettingsProxy__SWIG_0(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  /// <summary>
  /// Builds a new owned native object from the given one; a null argument reaches native code as a
  /// zero handle.
  /// </summary>
  public SurveySettingsProxy(SurveySettingsProxy surveySettings) : this(NativeGnss.CSharp_new_SurveySettingsProxy__SWIG_1(SurveySettingsProxy.GetHandleRef(surveySettings)), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public SurveySettingsProxy(ILinkParameterProxy linkParameter, ICorrectionDataSourceProxy correctionDataSource) : this(NativeGnss.CSharp_new_SurveySettingsProxy__SWIG_2(ILinkParameterProxy.GetHandle(linkParameter), ICorrectionDataSourceProxy.GetHandleRef(correctionDataSource)), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public ILinkParameterProxy getLinkParameter() {
    IntPtr cPtr = NativeGnss.CSharp_SurveySettingsProxy_getLinkParameter(swigCPtr);
    // A zero pointer becomes null; otherwise the wrapper is non-owning, so disposing it leaves the
    // native link parameter alive inside these settings.
    ILinkParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ILinkParameterProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public ICorrectionDataSourceProxy getCorrectionDataSource() {
    IntPtr cPtr = NativeGnss.CSharp_SurveySettingsProxy_getCorrectionDataSource(swigCPtr);
    ICorrectionDataSourceProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public IRTKFeatureVector getFeatures() {
    // The vector is created with ownership, so disposing or finalizing it deletes the native
    // vector it wraps.
    IRTKFeatureVector ret = new IRTKFeatureVector(NativeGnss.CSharp_SurveySettingsProxy_getFeatures(swigCPtr), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public void setLinkParameter(ILinkParameterProxy linkParameter) {
    NativeGnss.CSharp_SurveySettingsProxy_setLinkParameter(swigCPtr, ILinkParameterProxy.GetHandle(linkParameter));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public void setCorrectionDataSource(ICorrectionDataSourceProxy correctionDataSource) {
    NativeGnss.CSharp_SurveySettingsProxy_setCorrectionDataSource(swigCPtr, ICorrectionDataSourceProxy.GetHandleRef(correctionDataSource));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public void addRTKFeatures(IRTKFeatureProxy rtkFeature) {
    // The feature is passed as the pointer from IRTKFeatureProxy.GetCPtr rather than through a
    // GetHandleRef call.
    NativeGnss.CSharp_SurveySettingsProxy_addRTKFeatures(swigCPtr, IRTKFeatureProxy.GetCPtr(rtkFeature));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
