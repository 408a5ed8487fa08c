namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
///Wrapper for
///ConnectionSettings
///</summary>
public class ConnectionSettingsProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// When cMemoryOwn is false the native settings belong to someone else and Dispose only drops the
  /// handle.
  /// </summary>
  public ConnectionSettingsProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ConnectionSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConnectionSettingsProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Deleting only when owned and clearing the flag first keeps the finalizer and an explicit
      // Dispose from both freeing the settings.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        TorvaDorCommonPINVOKE.delete_ConnectionSettingsProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // Suppressing finalization after an explicit Dispose avoids a second pass through this
      // method from the finalizer thread.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality compares native pointers, so two settings with identical contents are unequal unless
  /// they wrap the same object.
  /// </summary>
  public override bool Equals(object obj) {
    ConnectionSettingsProxy p = obj as ConnectionSettingsProxy;

    if (p == null) {
      return false;
    }

    return this.swigCPtr.Handle == p.swigCPtr.Handle;
  }

  public override int GetHashCode() {
    // The pointer is truncated to 32 bits, so equal hash codes do not imply the same object.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// CTor, initializes ConnectionSettings with given ConnectionTypeProxy.Use only if the chosen
  ///connection type does not need any further parameter.
  ///</summary>
  /// <param name="connectionType">
  ///The desired ConnectionTypeProxy to be used to build up a connection to the specified
  ///device.
  ///</param>
  public ConnectionSettingsProxy(ConnectionTypeProxy connectionType) : this(TorvaDorCommonPINVOKE.new_ConnectionSettingsProxy__SWIG_0((int)connectionType), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// CTor, initializes ConnectionSettings with given ConnectionTypeProxy and
  ///ConnectionParameters.
  ///</summary>
  /// <param name="connectionType">
  ///The desired ConnectionTypeProxy to be used to build up a connection to the specified
  ///device.
  ///</param>
  /// <param name="parameter">
  ///Additional IConnectionParameterProxys needed for the desired ConnectionTypeProxy.
  ///</param>
  public ConnectionSettingsProxy(ConnectionTypeProxy connectionType, IConnectionParameterVector parameter) : this(TorvaDorCommonPINVOKE.new_ConnectionSettingsProxy__SWIG_1((int)connectionType, IConnectionParameterVector.getCPtr(parameter)), true) {
    // The parameter vector is passed as a pointer; a null vector reaches native code as a zero
    // pointer.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the selected ConnectionTypeProxy.
  ///</summary>
  /// <returns>
  /// The selected ConnectionTypeProxy.
  ///</returns>
  public ConnectionTypeProxy getConnectionType() {
    // The native int is cast to the enum without range checking.
    ConnectionTypeProxy ret = (ConnectionTypeProxy)TorvaDorCommonPINVOKE.ConnectionSettingsProxy_getConnectionType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a pointer of an IConnectionParameterProxy.
  ///</summary>
  /// <param name="connectionParameterType">
  ///ConnectionParameterTypeProxy to determine and return the required IConnectionParameterProxy
  ///.
  ///</param>
  /// <returns>
  /// Returns the selected IConnectionParameterProxy.
  ///</returns>
  public IConnectionParameterProxy getConnectionParameter(ConnectionParameterTypeProxy connectionParameterType) {
    // The returned parameter is created with ownership false: it borrows memory held by these
    // settings, so it must not be used after this object is disposed.
    IConnectionParameterProxy ret = new IConnectionParameterProxy(TorvaDorCommonPINVOKE.ConnectionSettingsProxy_getConnectionParameter(swigCPtr, (int)connectionParameterType), false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Checks whether the ConnectionSettings has a IConnectionParameterProxy for the given
  ///ConnectionParameterTypeProxy.
  ///</summary>
  /// <param name="connectionParameterType">
  ///ConnectionParameterTypeProxy to check against the available ConnectionParameters.
  ///</param>
  /// <returns>
  /// Returns True if the IConnectionParameterTypeProxy is available and False otherwise.
  ///</returns>
  public bool hasConnectionParameter(ConnectionParameterTypeProxy connectionParameterType) {
    bool ret = TorvaDorCommonPINVOKE.ConnectionSettingsProxy_hasConnectionParameter(swigCPtr, (int)connectionParameterType);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a pointer to all available IConnectionParameterProxys.
  ///</summary>
  /// <returns>
  /// Returns a vector of pointers to IConnectionParameterProxys.
  ///</returns>
  public IConnectionParameterVector getConnectionParameters() {
    // Unlike getConnectionParameter, the returned vector is owned by the caller and freed when it
    // is disposed.
    IConnectionParameterVector ret = new IConnectionParameterVector(TorvaDorCommonPINVOKE.ConnectionSettingsProxy_getConnectionParameters(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
