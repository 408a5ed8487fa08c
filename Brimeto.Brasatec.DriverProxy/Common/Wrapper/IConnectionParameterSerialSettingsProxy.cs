namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps native serial connection settings.
/// </summary>
public class IConnectionParameterSerialSettingsProxy : IConnectionParameterExternalSettingsProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer upcast to IConnectionParameterExternalSettingsProxy; this class
  /// keeps the pointer it was given for the serial calls.
  /// </summary>
  public IConnectionParameterSerialSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IConnectionParameterSerialSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IConnectionParameterSerialSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IConnectionParameterSerialSettingsProxy() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the native delete, so the chained base Dispose does not delete the
  /// object a second time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IConnectionParameterSerialSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual int getPort() {
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterSerialSettingsProxy_getPort(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The port number is passed unchecked; only a pending native error makes this call throw.
  /// </summary>
  public virtual void setPort(int port) {
    TorvaDorCommonPINVOKE.IConnectionParameterSerialSettingsProxy_setPort(swigCPtr, port);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
