namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native PIN of a connection.
/// </summary>
public class IConnectionParameterPinSettingsProxy : IConnectionParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer upcast to the parameter type, while this class keeps the pointer it
  /// was given for its own native calls, so each level holds its own handle.
  /// </summary>
  public IConnectionParameterPinSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IConnectionParameterPinSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IConnectionParameterPinSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IConnectionParameterPinSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    // The ownership flag is cleared before the native delete, so the base Dispose that follows
    // finds it false and does not delete the same object again.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IConnectionParameterPinSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual string getPin() {
    string ret = TorvaDorCommonPINVOKE.IConnectionParameterPinSettingsProxy_getPin(swigCPtr);
    // A native error is stored as pending during the call and rethrown here as a managed exception
    // once the call has returned.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setPin(string pin) {
    TorvaDorCommonPINVOKE.IConnectionParameterPinSettingsProxy_setPin(swigCPtr, pin);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
