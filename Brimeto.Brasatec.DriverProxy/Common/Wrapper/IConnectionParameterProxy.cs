namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native connection parameter; the typed settings are reached by the static get*Settings downcasts.
/// </summary>
public class IConnectionParameterProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; every wrapper handed out by the
  /// get*Settings methods passes false.
  /// </summary>
  public IConnectionParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IConnectionParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IConnectionParameterProxy() {
    Dispose();
  }

  /// <summary>
  /// Runs from both Dispose and the finalizer, and zeroing the handle makes a second call a no-op.
  /// Derived classes clear swigCMemOwn before chaining here, so the native object is deleted at
  /// most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IConnectionParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual ConnectionParameterTypeProxy getConnectionParameterType() {
    // The native integer is cast straight to the enum, so a value with no defined member passes
    // through unchanged.
    ConnectionParameterTypeProxy ret = (ConnectionParameterTypeProxy)TorvaDorCommonPINVOKE.IConnectionParameterProxy_getConnectionParameterType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IConnectionParameterBluetoothSettingsProxy getBluetoothSettings() {
    // A zero pointer means the parameter is not of this settings type, and null is returned.
    IntPtr cPtr = TorvaDorCommonPINVOKE.IConnectionParameterProxy_getBluetoothSettings(swigCPtr);
    // The wrapper does not own the settings object, so disposing it never deletes anything on the
    // native side.
    IConnectionParameterBluetoothSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new IConnectionParameterBluetoothSettingsProxy(cPtr, false);
    // The pending check runs after the wrapper is built; if it throws, the unowned wrapper is
    // simply dropped.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IConnectionParameterPinSettingsProxy getPinSettings() {
    // Same downcast pattern as getBluetoothSettings: null for a zero pointer, otherwise a
    // non-owning wrapper.
    IntPtr cPtr = TorvaDorCommonPINVOKE.IConnectionParameterProxy_getPinSettings(swigCPtr);
    IConnectionParameterPinSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new IConnectionParameterPinSettingsProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IConnectionParameterPukSettingsProxy getPukSettings() {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IConnectionParameterProxy_getPukSettings(swigCPtr);
    IConnectionParameterPukSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new IConnectionParameterPukSettingsProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IConnectionParameterRadioSettingsProxy getRadioSettings() {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IConnectionParameterProxy_getRadioSettings(swigCPtr);
    IConnectionParameterRadioSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new IConnectionParameterRadioSettingsProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IConnectionParameterSerialSettingsProxy getSerialSettings() {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IConnectionParameterProxy_getSerialSettings(swigCPtr);
    IConnectionParameterSerialSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new IConnectionParameterSerialSettingsProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IConnectionParameterTCPIPSettingsProxy getTCPIPSettings() {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IConnectionParameterProxy_getTCPIPSettings(swigCPtr);
    IConnectionParameterTCPIPSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new IConnectionParameterTCPIPSettingsProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IConnectionParameterUSBSettingsProxy getUSBSettings() {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IConnectionParameterProxy_getUSBSettings(swigCPtr);
    IConnectionParameterUSBSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new IConnectionParameterUSBSettingsProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IConnectionParameterWifiSettingsProxy getWifiSettings() {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IConnectionParameterProxy_getWifiSettings(swigCPtr);
    IConnectionParameterWifiSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new IConnectionParameterWifiSettingsProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
