namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native settings of a correction source reached over TCP.
/// </summary>
public class ICorrectionDataSourceTCPSettingsProxy : ICorrectionDataSourceAdvancedProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer, and this class keeps the original for its own calls. The
  /// two may differ.
  /// </summary>
  public ICorrectionDataSourceTCPSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ICorrectionDataSourceTCPSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICorrectionDataSourceTCPSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICorrectionDataSourceTCPSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The inherited flag is cleared first, so base.Dispose does not treat the object deleted
        // here as its own.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ICorrectionDataSourceTCPSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual string getServerAddress() {
    string ret = NativeGnss.ICorrectionDataSourceTCPSettingsProxy_getServerAddress(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setServerAddress(string serverAddress) {
    NativeGnss.ICorrectionDataSourceTCPSettingsProxy_setServerAddress(swigCPtr, serverAddress);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual int getServerPort() {
    int ret = NativeGnss.ICorrectionDataSourceTCPSettingsProxy_getServerPort(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// No range check happens here. Any int, including zero or a negative value, goes to native code
  /// unchanged.
  /// </summary>
  public virtual void setServerPort(int serverPort) {
    NativeGnss.ICorrectionDataSourceTCPSettingsProxy_setServerPort(swigCPtr, serverPort);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  /// <summary>
  /// This wrapper keeps no reference to listener, so the caller must keep it reachable while it is
  /// added.
  /// </summary>
  public virtual void addConnectionStateListener(IRTKConnectionStatusListenerProxy listener) {
    NativeGnss.ICorrectionDataSourceTCPSettingsProxy_addConnectionStateListener(swigCPtr, IRTKConnectionStatusListenerProxy.GetCPtr(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  /// <summary>
  /// Only the listener's native pointer is passed, so removal cannot tell apart two wrappers over
  /// the same native object.
  /// </summary>
  public virtual void removeConnectionStateListener(IRTKConnectionStatusListenerProxy listener) {
    NativeGnss.ICorrectionDataSourceTCPSettingsProxy_removeConnectionStateListener(swigCPtr, IRTKConnectionStatusListenerProxy.GetCPtr(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }
}

}
