/*
 * Proxies a native internal radio-settings object and adds a channel ID accessor pair and a
 * channel scan on top of ILinkParameterRadioSettingsProxy. Calls forward swigCPtr to NativeGnss
 * and turn any pending native exception into a thrown managed one. scanForChannels returns the
 * native result wrapped in a new IRadioChannelVector.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ILinkParameterInternalRadioSettingsProxy : ILinkParameterRadioSettingsProxy {
  private HandleRef swigCPtr;

  internal ILinkParameterInternalRadioSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ILinkParameterInternalRadioSettings_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ILinkParameterInternalRadioSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILinkParameterInternalRadioSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is set to false inside the lock before the delete, so concurrent Dispose
          // calls cannot both reach the delete for the same object.
          swigCMemOwn = false;
          NativeGnss.delete_ILinkParameterInternalRadioSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
          ILinkParameterInternalRadioSettingsProxy instance = obj as ILinkParameterInternalRadioSettingsProxy;
          if (instance == null)
            return false;
      return instance.swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
          return (int) (this.swigCPtr.Handle.ToInt64());
  }

  public virtual int getChannelID() {
    int ret = NativeGnss.ILinkParameterInternalRadioSettings_getChannelID(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setChannelID(int channelID) {
    // The int is passed through unchanged, and no range check happens in managed code.
    NativeGnss.ILinkParameterInternalRadioSettings_setChannelID(swigCPtr, channelID);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual IRadioChannelVector scanForChannels() {
    // The native result is wrapped immediately, with true as the second constructor argument,
    // before the pending-exception check runs. If an exception is pending, the wrapper is dropped
    // without being returned.
    IRadioChannelVector ret = new IRadioChannelVector(NativeGnss.ILinkParameterInternalRadioSettings_scanForChannels(swigCPtr), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}
}
