namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps native radio connection settings.
/// </summary>
public class IConnectionParameterRadioSettingsProxy : IConnectionParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base holds the upcast pointer; this class keeps the pointer it was given for the
  /// radio-specific calls.
  /// </summary>
  public IConnectionParameterRadioSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IConnectionParameterRadioSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IConnectionParameterRadioSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IConnectionParameterRadioSettingsProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes this object only when owned, clears ownership first, then chains to the base, which
  /// then finds nothing left to delete.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IConnectionParameterRadioSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Values come straight from native code; no range is applied on the managed side.
  /// </summary>
  public virtual int getChannel() {
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterRadioSettingsProxy_getChannel(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getNetworkId() {
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterRadioSettingsProxy_getNetworkId(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The channel is passed through unchecked; any range rule lives in native code, and a rejection
  /// surfaces as the pending exception below.
  /// </summary>
  public virtual void setChannel(int channel) {
    TorvaDorCommonPINVOKE.IConnectionParameterRadioSettingsProxy_setChannel(swigCPtr, channel);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setNetworkId(int networkId) {
    TorvaDorCommonPINVOKE.IConnectionParameterRadioSettingsProxy_setNetworkId(swigCPtr, networkId);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
