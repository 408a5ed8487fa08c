/*
 * Wraps a native radio configuration object whose sensitivity is chosen from
 * RadioSensitivityModeProxy values. Callers can list the supported modes, test a single mode, and
 * read or set the current one. Enum values cross the native boundary as ints: they are cast on the
 * way in and cast back on the way out. Like its sibling wrappers, it derives from
 * IRadioConfigurationGnssProxy and checks NativeGnss.PendingException after every native call.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class IRadioConfigurationSensitivityProxy : IRadioConfigurationGnssProxy {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  
  internal IRadioConfigurationSensitivityProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IRadioConfigurationSensitivityProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef GetCPtr(IRadioConfigurationSensitivityProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRadioConfigurationSensitivityProxy() {
    Dispose();
  }
  
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          NativeGnss.delete_IRadioConfigurationSensitivityProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    IRadioConfigurationSensitivityProxy p = obj as IRadioConfigurationSensitivityProxy;
    return (p != null) && (swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    // Equal handles give equal hashes, as Equals requires, while distinct handles may still
    // collide after the cast to int.
    return (int)swigCPtr.Handle.ToInt64();
  }
  
  public virtual RadioSensitivityModeVector listSupportedSensitivityModes() {
    // The vector wrapper is built around the native result before the pending-exception check, so
    // it already exists if that check then throws.
    RadioSensitivityModeVector ret = new RadioSensitivityModeVector(NativeGnss.IRadioConfigurationSensitivityProxy_listSupportedSensitivityModes(swigCPtr), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isSensitivityModeSupported(RadioSensitivityModeProxy radioSensitivity) {
    bool ret = NativeGnss.IRadioConfigurationSensitivityProxy_isSensitivityModeSupported(swigCPtr, (int)radioSensitivity);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual RadioSensitivityModeProxy getSensitivity() {
    int ret = NativeGnss.IRadioConfigurationSensitivityProxy_getSensitivity(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    // The cast does no range check, so an int from the native side that matches no named member
    // still becomes a RadioSensitivityModeProxy value.
    RadioSensitivityModeProxy converted_ret = (RadioSensitivityModeProxy)ret;
    return converted_ret;
  }

  public virtual void setSensitivity(RadioSensitivityModeProxy radioSensitivity) {
    NativeGnss.IRadioConfigurationSensitivityProxy_setSensitivity(swigCPtr, (int)radioSensitivity);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
