namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps native Bluetooth connection settings.
/// </summary>
public class IConnectionParameterBluetoothSettingsProxy : IConnectionParameterExternalSettingsProxy {
  /// <summary>
  /// This pointer is the derived-type pointer. The base receives the upcast pointer, so the two
  /// handles can differ.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// swigCMemOwn is inherited, so this class and its bases share a single ownership flag.
  /// </summary>
  public IConnectionParameterBluetoothSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IConnectionParameterBluetoothSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IConnectionParameterBluetoothSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IConnectionParameterBluetoothSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The shared flag is cleared before the derived delete. base.Dispose then sees false and
          // only clears its own handle, so the object is never deleted twice.
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IConnectionParameterBluetoothSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Because the finalizers chain, Dispose can run more than once. Each repeat finds zero
      // handles and a cleared flag, and does nothing.
      base.Dispose();
    }
  }

  public virtual string getAddress() {
    string ret = TorvaDorCommonPINVOKE.IConnectionParameterBluetoothSettingsProxy_getAddress(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setAddress(string address) {
    TorvaDorCommonPINVOKE.IConnectionParameterBluetoothSettingsProxy_setAddress(swigCPtr, address);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
