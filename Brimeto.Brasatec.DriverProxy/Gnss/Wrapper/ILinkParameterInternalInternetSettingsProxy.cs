/*
 * Proxies a native internet-settings link parameter and exposes four string values as get/set
 * pairs, each forwarding to one NativeGnss call on the stored pointer. Every accessor checks the
 * native layer's pending-exception state right after its call and rethrows it in managed code, so
 * a native failure reaches the caller as an exception, not as a returned value. Lifetime follows
 * the other link-parameter proxies: the base gets an upcast pointer, and Dispose deletes the
 * native object only while this proxy owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ILinkParameterInternalInternetSettingsProxy : ILinkParameterProxy {
  private HandleRef swigCPtr;

  internal ILinkParameterInternalInternetSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ILinkParameterInternalInternetSettings_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ILinkParameterInternalInternetSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILinkParameterInternalInternetSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ILinkParameterInternalInternetSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
          ILinkParameterInternalInternetSettingsProxy instance = obj as ILinkParameterInternalInternetSettingsProxy;
          if (instance == null)
            return false;
      return instance.swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
          return (int) (this.swigCPtr.Handle.ToInt64());
  }

  public virtual string getPIN() {
    string ret = NativeGnss.ILinkParameterInternalInternetSettings_getPIN(swigCPtr);
    // If the native call recorded an exception, ret is discarded and that exception is thrown
    // instead.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setPIN(string PIN) {
    // PIN is passed to the native setter unchanged, and any error the native setter records shows
    // up only through the pending-exception check below.
    NativeGnss.ILinkParameterInternalInternetSettings_setPIN(swigCPtr, PIN);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual string getAPN() {
    string ret = NativeGnss.ILinkParameterInternalInternetSettings_getAPN(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setAPN(string APN) {
    NativeGnss.ILinkParameterInternalInternetSettings_setAPN(swigCPtr, APN);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual string getUser() {
    string ret = NativeGnss.ILinkParameterInternalInternetSettings_getUser(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setUser(string user) {
    NativeGnss.ILinkParameterInternalInternetSettings_setUser(swigCPtr, user);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual string getPassword() {
    string ret = NativeGnss.ILinkParameterInternalInternetSettings_getPassword(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setPassword(string password) {
    NativeGnss.ILinkParameterInternalInternetSettings_setPassword(swigCPtr, password);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }
}
}
