/*
 * Proxies a native modem-settings link parameter with a single string value, which is read through
 * getPin and written through setPin. Each call forwards swigCPtr to NativeGnss and rethrows any
 * exception the native layer left pending. The proxy and its ILinkParameterProxy base each hold a
 * pointer to the same object, and Dispose releases this layer first and then calls the base.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ILinkParameterInternalModemSettingsProxy : ILinkParameterProxy {
  private HandleRef swigCPtr;

  internal ILinkParameterInternalModemSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ILinkParameterInternalModemSettings_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so callers can pass a missing proxy to native functions without a
  /// null check of their own.
  /// </summary>
  internal static HandleRef GetCPtr(ILinkParameterInternalModemSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILinkParameterInternalModemSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning proxy deletes the native object. A non-owning one just drops its handle
        // and leaves the object to whoever owns it.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ILinkParameterInternalModemSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
          ILinkParameterInternalModemSettingsProxy instance = obj as ILinkParameterInternalModemSettingsProxy;
          if (instance == null)
            return false;
      return instance.swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
          return (int) (this.swigCPtr.Handle.ToInt64());
  }

  public virtual string getPin() {
    string ret = NativeGnss.ILinkParameterInternalModemSettings_getPin(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setPin(string pin) {
    NativeGnss.ILinkParameterInternalModemSettings_setPin(swigCPtr, pin);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }
}
}
