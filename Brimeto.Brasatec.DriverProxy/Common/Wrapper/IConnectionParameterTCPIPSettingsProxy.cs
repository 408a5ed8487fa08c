namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps native TCP/IP connection settings.
/// </summary>
public class IConnectionParameterTCPIPSettingsProxy : IConnectionParameterExternalSettingsProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base holds the pointer upcast to IConnectionParameterExternalSettingsProxy; this class
  /// keeps the pointer it was given for the TCP/IP calls.
  /// </summary>
  public IConnectionParameterTCPIPSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IConnectionParameterTCPIPSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IConnectionParameterTCPIPSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IConnectionParameterTCPIPSettingsProxy() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the native delete, so the chained base Dispose skips its delete of
  /// the same object.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IConnectionParameterTCPIPSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual string getIPV4Address() {
    string ret = TorvaDorCommonPINVOKE.IConnectionParameterTCPIPSettingsProxy_getIPV4Address(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The address string is handed to native code without any format check here; a rejection comes
  /// back as the pending exception.
  /// </summary>
  public virtual void setIPV4Address(string ipAddress) {
    TorvaDorCommonPINVOKE.IConnectionParameterTCPIPSettingsProxy_setIPV4Address(swigCPtr, ipAddress);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int getTCPIPPort() {
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterTCPIPSettingsProxy_getTCPIPPort(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The port is a plain int passed unchecked, so values outside the TCP port range reach native
  /// code as they are.
  /// </summary>
  public virtual void setTCPIPPort(int port) {
    TorvaDorCommonPINVOKE.IConnectionParameterTCPIPSettingsProxy_setTCPIPPort(swigCPtr, port);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
