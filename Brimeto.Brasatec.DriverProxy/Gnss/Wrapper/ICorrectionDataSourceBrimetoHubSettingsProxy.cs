namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native settings of a hub correction source.
/// </summary>
public class ICorrectionDataSourceBrimetoHubSettingsProxy : ICorrectionDataSourceProxy {
  /// <summary>
  /// This class's own pointer. ICorrectionDataSourceProxy holds the upcast one given to the base.
  /// </summary>
  private HandleRef swigCPtr;

  public ICorrectionDataSourceBrimetoHubSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ICorrectionDataSourceBrimetoHubSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICorrectionDataSourceBrimetoHubSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICorrectionDataSourceBrimetoHubSettingsProxy() {
    Dispose();
  }

  /// <summary>
  /// This level is deleted through its own native delete, and only when owning. base.Dispose then
  /// releases the correction-source part.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ICorrectionDataSourceBrimetoHubSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual bool getUseLocalSettings() {
    // Each getter and setter goes straight to native with no cached copy here, so a read reflects
    // the native state at call time.
    bool ret = NativeGnss.ICorrectionDataSourceBrimetoHubSettingsProxy_getUseLocalSettings(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setUseLocalSettings(bool useLocalSettings) {
    NativeGnss.ICorrectionDataSourceBrimetoHubSettingsProxy_setUseLocalSettings(swigCPtr, useLocalSettings);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual bool getUseRTXFallBack() {
    bool ret = NativeGnss.ICorrectionDataSourceBrimetoHubSettingsProxy_getUseRTXFallBack(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setUseRTXFallBack(bool useRTXFallBack) {
    NativeGnss.ICorrectionDataSourceBrimetoHubSettingsProxy_setUseRTXFallBack(swigCPtr, useRTXFallBack);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual bool getUseSurveyMonitor() {
    bool ret = NativeGnss.ICorrectionDataSourceBrimetoHubSettingsProxy_getUseSurveyMonitor(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setUseSurveyMonitor(bool useSurveyMonitor) {
    NativeGnss.ICorrectionDataSourceBrimetoHubSettingsProxy_setUseSurveyMonitor(swigCPtr, useSurveyMonitor);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  /// <summary>
  /// Kinds of local correction the hub forwards.
  /// </summary>
  public enum LocalCorrectionTypeProxy {
    LocalCorrectionType_Unknown,
    LocalCorrectionType_NTRIP,
    LocalCorrectionType_DirectIP,
  }

  public virtual LocalCorrectionTypeProxy getLocalCorrectionType() {
    // The native int is cast without a range check. A value with no matching member comes back as
    // that raw number.
    LocalCorrectionTypeProxy ret = (LocalCorrectionTypeProxy)NativeGnss.ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalCorrectionType(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setLocalCorrectionType(LocalCorrectionTypeProxy localCorrectionType) {
    NativeGnss.ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalCorrectionType(swigCPtr, (int)localCorrectionType);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual CorrectionDataFormatProxy getLocalCorrectionDataFormat() {
    // The data format crosses as an int both ways, so the same ordering rule applies to
    // CorrectionDataFormatProxy.
    CorrectionDataFormatProxy ret = (CorrectionDataFormatProxy)NativeGnss.ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalCorrectionDataFormat(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setLocalCorrectionDataFormat(CorrectionDataFormatProxy dataFormat) {
    NativeGnss.ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalCorrectionDataFormat(swigCPtr, (int)dataFormat);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual string getLocalMountPoint() {
    string ret = NativeGnss.ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalMountPoint(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setLocalMountPoint(string mountPoint) {
    // This wrapper applies no check to the string before passing it on.
    NativeGnss.ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalMountPoint(swigCPtr, mountPoint);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual string getLocalServerAddress() {
    string ret = NativeGnss.ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalServerAddress(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setLocalServerAddress(string serverAddress) {
    NativeGnss.ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalServerAddress(swigCPtr, serverAddress);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual int getLocalServerPort() {
    int ret = NativeGnss.ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalServerPort(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setLocalServerPort(int serverPort) {
    // No range check happens here. For example, 70000 reaches the native side unchanged.
    NativeGnss.ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalServerPort(swigCPtr, serverPort);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual string getLocalUser() {
    string ret = NativeGnss.ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalUser(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setLocalUser(string user) {
    NativeGnss.ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalUser(swigCPtr, user);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual string getLocalPassword() {
    string ret = NativeGnss.ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalPassword(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setLocalPassword(string password) {
    NativeGnss.ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalPassword(swigCPtr, password);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void addConnectionStateListener(IRTKConnectionStatusListenerProxy listener) {
    // Add and remove share GetCPtr, so removal uses the pointer the listener was registered with.
    NativeGnss.ICorrectionDataSourceBrimetoHubSettingsProxy_addConnectionStateListener(swigCPtr, IRTKConnectionStatusListenerProxy.GetCPtr(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void removeConnectionStateListener(IRTKConnectionStatusListenerProxy listener) {
    NativeGnss.ICorrectionDataSourceBrimetoHubSettingsProxy_removeConnectionStateListener(swigCPtr, IRTKConnectionStatusListenerProxy.GetCPtr(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }
}

}
