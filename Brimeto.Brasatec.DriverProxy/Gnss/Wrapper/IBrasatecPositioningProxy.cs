namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native positioning interface of a GNSS receiver.
/// </summary>
public class IBrasatecPositioningProxy : IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the upcast pointer, and swigCPtr keeps the derived one for this class's
  /// calls.
  /// </summary>
  public IBrasatecPositioningProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IBrasatecPositioningProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle.
  /// </summary>
  public static HandleRef getCPtr(IBrasatecPositioningProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecPositioningProxy() {
    Dispose();
  }

  /// <summary>
  /// Owned native memory is deleted once. Finalization is suppressed, and the base class then
  /// releases its handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_IBrasatecPositioningProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Null when iObj gives a zero pointer. A non-null result does not own its native object.
  /// </summary>
  public static IBrasatecPositioningProxy getBrasatecPositioning(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeGnss.IBrasatecPositioningProxy_getBrasatecPositioning(IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecPositioningProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecPositioningProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual PositioningParameterTypeVector listSupportedPositioningParameterTypes() {
    // The vector is always wrapped, so the result is never null, and the caller owns it.
    PositioningParameterTypeVector ret = new PositioningParameterTypeVector(NativeGnss.IBrasatecPositioningProxy_listSupportedPositioningParameterTypes(swigCPtr), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual IPositioningParameterProxy createPositioningParameter(PositioningParameterTypeProxy type) {
    // The type crosses as its int value. Null on a zero pointer; otherwise the caller owns the
    // parameter.
    IntPtr cPtr = NativeGnss.IBrasatecPositioningProxy_createPositioningParameter(swigCPtr, (int)type);
    IPositioningParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new IPositioningParameterProxy(cPtr, true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void startPositioning(PositioningSettingsProxy settings) {
    // Only the settings handle is passed; this call leaves ownership with the caller.
    NativeGnss.IBrasatecPositioningProxy_startPositioning(swigCPtr, PositioningSettingsProxy.GetCPtr(settings));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void stopPositioning() {
    NativeGnss.IBrasatecPositioningProxy_stopPositioning(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void addPositionListener(IPositionListenerProxy listener) {
    // This class keeps no managed reference to the listener, so the caller must manage its
    // lifetime.
    NativeGnss.IBrasatecPositioningProxy_addPositionListener(swigCPtr, IPositionListenerProxy.GetNativeHandle(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void removePositionListener(IPositionListenerProxy listener) {
    NativeGnss.IBrasatecPositioningProxy_removePositionListener(swigCPtr, IPositionListenerProxy.GetNativeHandle(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void addStreamingStateChangedListener(IStreamingStateChangedListenerProxy listener) {
    // As with position listeners, only the native handle is passed and nothing is retained here.
    NativeGnss.IBrasatecPositioningProxy_addStreamingStateChangedListener(swigCPtr, IStreamingStateChangedListenerProxy.getCPtr(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void removeStreamingStateChangedListener(IStreamingStateChangedListenerProxy listener) {
    NativeGnss.IBrasatecPositioningProxy_removeStreamingStateChangedListener(swigCPtr, IStreamingStateChangedListenerProxy.getCPtr(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }
}

}
