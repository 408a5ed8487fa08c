namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native sensor: connection handling and access to its interfaces.
/// </summary>
public class ISensorProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native sensor.
  /// </summary>
  public ISensorProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISensorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISensorProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISensorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A null settings object is sent as a zero pointer.
  /// </summary>
  public virtual void connect(ConnectionSettingsProxy connectionSettings) {
    TorvaDorCommonPINVOKE.ISensorProxy_connect(swigCPtr, ConnectionSettingsProxy.getCPtr(connectionSettings));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void cancelConnect() {
    TorvaDorCommonPINVOKE.ISensorProxy_cancelConnect(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The two disconnect overloads call separate native entry points. This one passes no mode.
  /// </summary>
  public virtual void disconnect() {
    TorvaDorCommonPINVOKE.ISensorProxy_disconnect__SWIG_0(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void disconnect(DisconnectModeProxy disconnectMode) {
    // The mode crosses as its int value, so the managed enum values must match the native ones.
    TorvaDorCommonPINVOKE.ISensorProxy_disconnect__SWIG_1(swigCPtr, (int)disconnectMode);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ConnectionStateProxy getConnectionState() {
    // The native int is cast without a range check. A value with no named member still comes back
    // as a ConnectionStateProxy.
    ConnectionStateProxy ret = (ConnectionStateProxy)TorvaDorCommonPINVOKE.ISensorProxy_getConnectionState(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ConnectionTypeVector listSupportedConnectionTypes() {
    // The returned vector is built with cMemoryOwn true, so disposing it deletes the native
    // vector.
    ConnectionTypeVector ret = new ConnectionTypeVector(TorvaDorCommonPINVOKE.ISensorProxy_listSupportedConnectionTypes(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ConnectionParameterTypeVector listSupportedConnectionParameterTypes(ConnectionTypeProxy connectionType) {
    // The connection type crosses as its int value.
    ConnectionParameterTypeVector ret = new ConnectionParameterTypeVector(TorvaDorCommonPINVOKE.ISensorProxy_listSupportedConnectionParameterTypes(swigCPtr, (int)connectionType), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual DisconnectModeVector listSupportedDisconnectModes() {
    DisconnectModeVector ret = new DisconnectModeVector(TorvaDorCommonPINVOKE.ISensorProxy_listSupportedDisconnectModes(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual BrasatecInterfaceTypeVector listSupportedInterfaces() {
    BrasatecInterfaceTypeVector ret = new BrasatecInterfaceTypeVector(TorvaDorCommonPINVOKE.ISensorProxy_listSupportedInterfaces(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IBrasatecInterfaceProxy getInterface(BrasatecInterfaceTypeProxy interfaceType) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISensorProxy_getInterface(swigCPtr, (int)interfaceType);
    // Built with cMemoryOwn false, so disposing the returned interface never deletes the native
    // one. A zero pointer gives null.
    IBrasatecInterfaceProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecInterfaceProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IConnectionParameterProxy createConnectionParameter(ConnectionParameterTypeProxy connectionParameterType) {
    // Unlike getInterface, the result owns the native parameter and deletes it on Dispose. A zero
    // pointer is still wrapped rather than turned into null.
    IConnectionParameterProxy ret = new IConnectionParameterProxy(TorvaDorCommonPINVOKE.ISensorProxy_createConnectionParameter(swigCPtr, (int)connectionParameterType), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void addConnectionStateChangedListener(IConnectionStateChangedListenerProxy listener) {
    // Only the native pointer crosses. This method keeps no reference to the managed listener
    // after the call returns.
    TorvaDorCommonPINVOKE.ISensorProxy_addConnectionStateChangedListener(swigCPtr, IConnectionStateChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeConnectionStateChangedListener(IConnectionStateChangedListenerProxy listener) {
    TorvaDorCommonPINVOKE.ISensorProxy_removeConnectionStateChangedListener(swigCPtr, IConnectionStateChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
