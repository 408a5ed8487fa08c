/*
 * Wraps a native radio configuration object that exposes a single on/off scrambler setting, read
 * by getScramblerOn and written by setScramblerOn. It derives from IRadioConfigurationGnssProxy
 * and uses the same handle and disposal scheme: this level deletes its native object only when it
 * owns it, then hands off to the base.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class IRadioConfigurationScramblerProxy : IRadioConfigurationGnssProxy {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  
  internal IRadioConfigurationScramblerProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IRadioConfigurationScramblerProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef GetCPtr(IRadioConfigurationScramblerProxy obj) {
    // A null wrapper maps to a zero handle, so the native call receives a null pointer instead of
    // this method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRadioConfigurationScramblerProxy() {
    Dispose();
  }
  
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          NativeGnss.delete_IRadioConfigurationScramblerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    IRadioConfigurationScramblerProxy p = obj as IRadioConfigurationScramblerProxy;
    return (p != null) && (swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
  
  public virtual bool getScramblerOn() {
    bool ret = NativeGnss.IRadioConfigurationScramblerProxy_getScramblerOn(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setScramblerOn(bool scrambler) {
    NativeGnss.IRadioConfigurationScramblerProxy_setScramblerOn(swigCPtr, scrambler);
    // The pending-exception check runs only after the native setter returns, so a failure reported
    // there surfaces here as a managed exception.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
