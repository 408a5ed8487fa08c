namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native link quality interface.
/// </summary>
public class IBrasatecCommunicationQualityBetaProxy : IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer and this class keeps the derived one. Both refer to the
  /// same native object.
  /// </summary>
  public IBrasatecCommunicationQualityBetaProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IBrasatecCommunicationQualityBetaProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBrasatecCommunicationQualityBetaProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecCommunicationQualityBetaProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native object. The flag is cleared first, so a
        // repeated Dispose cannot delete it twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IBrasatecCommunicationQualityBetaProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // base.Dispose is called whether or not this wrapper owned the object.
      base.Dispose();
    }
  }

  public virtual void checkCommunicationQuality(double timeout) {
    NativeMethods.IBrasatecCommunicationQualityBetaProxy_checkCommunicationQuality(swigCPtr, timeout);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual void addLinkQualityListener(ILinkQualityListenerProxy listener) {
    NativeMethods.IBrasatecCommunicationQualityBetaProxy_addLinkQualityListener(swigCPtr, ILinkQualityListenerProxy.GetLinkQualityCPtr(listener));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual void removeLinkQualityListener(ILinkQualityListenerProxy listener) {
    NativeMethods.IBrasatecCommunicationQualityBetaProxy_removeLinkQualityListener(swigCPtr, ILinkQualityListenerProxy.GetLinkQualityCPtr(listener));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// Looks up the communication quality interface on an existing interface object.
  /// </summary>
  public static IBrasatecCommunicationQualityBetaProxy getBrasatecCommunicationQualityBeta(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeMethods.IBrasatecCommunicationQualityBetaProxy_getBrasatecCommunicationQualityBeta(IBrasatecInterfaceProxy.getCPtr(iObj));
    // A zero native pointer gives null. Any other result is non-owning, so disposing it never
    // deletes the object obtained through iObj.
    IBrasatecCommunicationQualityBetaProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecCommunicationQualityBetaProxy(cPtr, false);
    // The pending error is checked after the wrapper is built, so an error thrown here discards
    // that wrapper.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
