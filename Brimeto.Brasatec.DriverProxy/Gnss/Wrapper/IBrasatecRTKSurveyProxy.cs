namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native RTK survey interface of a GNSS receiver.
/// </summary>
public class IBrasatecRTKSurveyProxy : IBrasatecInterfaceProxy {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper cannot be collected while a
  /// native call is still using the handle.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base is given the upcast pointer rather than cPtr, because the two need not be equal on
  /// the native side.
  /// </summary>
  public IBrasatecRTKSurveyProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IBrasatecRTKSurveyProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
  /// failing here.
  /// </summary>
  public static HandleRef getCPtr(IBrasatecRTKSurveyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer releases the native object only when this wrapper owns it.
  /// </summary>
  ~IBrasatecRTKSurveyProxy() {
    Dispose();
  }

  /// <summary>
  /// lock(this) stops two threads, or a thread and the finalizer, from deleting the same pointer.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, and the handle is zeroed afterwards. A second
          // Dispose then finds nothing to free at this level.
          swigCMemOwn = false;
          NativeGnss.delete_IBrasatecRTKSurveyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Finalization is suppressed even when the handle was already zero, so an explicitly
      // disposed wrapper never reaches the finalizer.
      GC.SuppressFinalize(this);
      // The base part, reached through the upcast pointer, is released under the same lock after
      // this level.
      base.Dispose();
    }
  }

  /// <summary>
  /// Returns null when the native side yields a zero pointer. The wrapper is built with cMemoryOwn
  /// false, so disposing it never deletes the native object.
  /// </summary>
  public static IBrasatecRTKSurveyProxy getBrasatecRTKSurvey(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeGnss.IBrasatecRTKSurveyProxy_getBrasatecRTKSurvey(IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecRTKSurveyProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecRTKSurveyProxy(cPtr, false);
    // The pending exception is checked only after the wrapper exists. When it throws, the
    // non-owning wrapper is dropped without freeing anything.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual LinkParameterTypeVector listSupportedLinkParameterTypes() {
    // The returned vector is created as owner of its native storage and deletes it when disposed.
    LinkParameterTypeVector ret = new LinkParameterTypeVector(NativeGnss.IBrasatecRTKSurveyProxy_listSupportedLinkParameterTypes(swigCPtr), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual CorrectionDataSourceTypeVector listSupportedCorrectionDataSourceTypes(LinkParameterTypeProxy linkParameterType) {
    // The enum crosses as its int value, so its member order must match what the native side
    // expects.
    CorrectionDataSourceTypeVector ret = new CorrectionDataSourceTypeVector(NativeGnss.IBrasatecRTKSurveyProxy_listSupportedCorrectionDataSourceTypes(swigCPtr, (int)linkParameterType), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual RTKFeatureTypeVector listSupportedRTKFeatureTypes(CorrectionDataSourceTypeProxy correctionDataSourceType) {
    RTKFeatureTypeVector ret = new RTKFeatureTypeVector(NativeGnss.IBrasatecRTKSurveyProxy_listSupportedRTKFeatureTypes(swigCPtr, (int)correctionDataSourceType), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual ILinkParameterProxy createLinkParameter(LinkParameterTypeProxy linkParameterType) {
    IntPtr cPtr = NativeGnss.IBrasatecRTKSurveyProxy_createLinkParameter(swigCPtr, (int)linkParameterType);
    // The new wrapper owns the created object, and the caller should dispose it. If a pending
    // exception then throws, the unreturned wrapper is left for the finalizer to delete.
    ILinkParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ILinkParameterProxy(cPtr, true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual ICorrectionDataSourceProxy createCorrectionDataSource(CorrectionDataSourceTypeProxy correctionDataSourceType) {
    IntPtr cPtr = NativeGnss.IBrasatecRTKSurveyProxy_createCorrectionDataSource(swigCPtr, (int)correctionDataSourceType);
    ICorrectionDataSourceProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceProxy(cPtr, true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual IRTKFeatureProxy createRTKFeature(RTKFeatureTypeProxy rtkFeatureType) {
    IntPtr cPtr = NativeGnss.IBrasatecRTKSurveyProxy_createRTKFeature(swigCPtr, (int)rtkFeatureType);
    IRTKFeatureProxy ret = (cPtr == IntPtr.Zero) ? null : new IRTKFeatureProxy(cPtr, true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void startSurvey(SurveySettingsProxy settings) {
    // Only the handle of settings is passed. The caller's wrapper keeps its ownership flag
    // unchanged.
    NativeGnss.IBrasatecRTKSurveyProxy_startSurvey(swigCPtr, SurveySettingsProxy.GetHandleRef(settings));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void cancelStartSurvey() {
    NativeGnss.IBrasatecRTKSurveyProxy_cancelStartSurvey(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void endSurvey() {
    NativeGnss.IBrasatecRTKSurveyProxy_endSurvey(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void disconnectCorrectionSource(LinkParameterTypeProxy linkParameterType) {
    NativeGnss.IBrasatecRTKSurveyProxy_disconnectCorrectionSource(swigCPtr, (int)linkParameterType);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual SurveyStateProxy getSurveyState() {
    // The native int is cast without a range check. A value with no matching member comes back as
    // that raw number.
    SurveyStateProxy ret = (SurveyStateProxy)NativeGnss.IBrasatecRTKSurveyProxy_getSurveyState(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual XFillStateProxy getXFillState() {
    XFillStateProxy ret = (XFillStateProxy)NativeGnss.IBrasatecRTKSurveyProxy_getXFillState(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual XFillRTXStateProxy getXFillRTXState() {
    XFillRTXStateProxy ret = (XFillRTXStateProxy)NativeGnss.IBrasatecRTKSurveyProxy_getXFillRTXState(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Add and remove take the handle from the same helper, so removal uses the pointer the listener
  /// was registered with.
  /// </summary>
  public virtual void addSurveyStateListener(ISurveyStateListenerProxy listener) {
    NativeGnss.IBrasatecRTKSurveyProxy_addSurveyStateListener(swigCPtr, ISurveyStateListenerProxy.GetHandle(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void removeSurveyStateListener(ISurveyStateListenerProxy listener) {
    NativeGnss.IBrasatecRTKSurveyProxy_removeSurveyStateListener(swigCPtr, ISurveyStateListenerProxy.GetHandle(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void addReferenceStationListener(IReferenceStationListenerProxy listener) {
    NativeGnss.IBrasatecRTKSurveyProxy_addReferenceStationListener(swigCPtr, IReferenceStationListenerProxy.GetReferenceStationHandle(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void removeReferenceStationListener(IReferenceStationListenerProxy listener) {
    NativeGnss.IBrasatecRTKSurveyProxy_removeReferenceStationListener(swigCPtr, IReferenceStationListenerProxy.GetReferenceStationHandle(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void addXFillStateListener(IXFillStateListenerProxy listener) {
    NativeGnss.IBrasatecRTKSurveyProxy_addXFillStateListener(swigCPtr, IXFillStateListenerProxy.GetCPtr(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void removeXFillStateListener(IXFillStateListenerProxy listener) {
    NativeGnss.IBrasatecRTKSurveyProxy_removeXFillStateListener(swigCPtr, IXFillStateListenerProxy.GetCPtr(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void addXFillRTXStateListener(IXFillRTXStateListenerProxy listener) {
    NativeGnss.IBrasatecRTKSurveyProxy_addXFillRTXStateListener(swigCPtr, IXFillRTXStateListenerProxy.GetHandle(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void removeXFillRTXStateListener(IXFillRTXStateListenerProxy listener) {
    NativeGnss.IBrasatecRTKSurveyProxy_removeXFillRTXStateListener(swigCPtr, IXFillRTXStateListenerProxy.GetHandle(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void addRTCMOnlineTransformationListener(IRTCMOnlineTransformationListenerProxy listener) {
    // Both listener methods here use HandleOf, keeping add and remove paired on one handle.
    NativeGnss.IBrasatecRTKSurveyProxy_addRTCMOnlineTransformationListener(swigCPtr, IRTCMOnlineTransformationListenerProxy.HandleOf(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void removeRTCMOnlineTransformationListener(IRTCMOnlineTransformationListenerProxy listener) {
    NativeGnss.IBrasatecRTKSurveyProxy_removeRTCMOnlineTransformationListener(swigCPtr, IRTCMOnlineTransformationListenerProxy.HandleOf(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void addCorrectionDataReceivedListener(ICorrectionDataReceivedListenerProxy listener) {
    NativeGnss.IBrasatecRTKSurveyProxy_addCorrectionDataReceivedListener(swigCPtr, ICorrectionDataReceivedListenerProxy.GetListenerCPtr(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void removeCorrectionDataReceivedListener(ICorrectionDataReceivedListenerProxy listener) {
    NativeGnss.IBrasatecRTKSurveyProxy_removeCorrectionDataReceivedListener(swigCPtr, ICorrectionDataReceivedListenerProxy.GetListenerCPtr(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }
}

}
