namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps native USB connection settings.
/// </summary>
public class IConnectionParameterUSBSettingsProxy : IConnectionParameterExternalSettingsProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer upcast to IConnectionParameterExternalSettingsProxy; this class
  /// keeps the pointer it was given for the USB calls.
  /// </summary>
  public IConnectionParameterUSBSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IConnectionParameterUSBSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IConnectionParameterUSBSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IConnectionParameterUSBSettingsProxy() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the native delete, so the base Dispose called afterwards does not
  /// delete the object again.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IConnectionParameterUSBSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual int getProductId() {
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterUSBSettingsProxy_getProductId(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The id is passed as a plain int with no range check on this side.
  /// </summary>
  public virtual void setProductId(int productId) {
    TorvaDorCommonPINVOKE.IConnectionParameterUSBSettingsProxy_setProductId(swigCPtr, productId);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int getVendorId() {
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterUSBSettingsProxy_getVendorId(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like setProductId, the value goes to native code unchecked; errors surface only as pending
  /// exceptions.
  /// </summary>
  public virtual void setVendorId(int vendorId) {
    TorvaDorCommonPINVOKE.IConnectionParameterUSBSettingsProxy_setVendorId(swigCPtr, vendorId);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
