namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native settings of an NTRIP correction source.
/// </summary>
public class ICorrectionDataSourceNTRIPSettingsProxy : ICorrectionDataSourceTCPSettingsProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer, and this class keeps the original for its own calls. The
  /// two may differ.
  /// </summary>
  public ICorrectionDataSourceNTRIPSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ICorrectionDataSourceNTRIPSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICorrectionDataSourceNTRIPSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer routes through Dispose, so an owned native object left undisposed is deleted on
  /// the finalizer thread.
  /// </summary>
  ~ICorrectionDataSourceNTRIPSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The inherited flag is cleared first, so base.Dispose does not treat the object deleted
        // here as its own.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ICorrectionDataSourceNTRIPSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual string getMountPoint() {
    string ret = NativeGnss.ICorrectionDataSourceNTRIPSettingsProxy_getMountPoint(swigCPtr);
    // The pending-exception check follows every native call, so a native error is thrown from the
    // method that caused it.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setMountPoint(string mountPoint) {
    NativeGnss.ICorrectionDataSourceNTRIPSettingsProxy_setMountPoint(swigCPtr, mountPoint);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual string getUser() {
    string ret = NativeGnss.ICorrectionDataSourceNTRIPSettingsProxy_getUser(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setUser(string user) {
    NativeGnss.ICorrectionDataSourceNTRIPSettingsProxy_setUser(swigCPtr, user);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual string getPassword() {
    string ret = NativeGnss.ICorrectionDataSourceNTRIPSettingsProxy_getPassword(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setPassword(string password) {
    NativeGnss.ICorrectionDataSourceNTRIPSettingsProxy_setPassword(swigCPtr, password);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  /// <summary>
  /// This wrapper keeps no reference to callback, so the caller must keep it reachable while it
  /// stays registered.
  /// </summary>
  public virtual void setMountPointRequestCallback(IMountPointRequestCallbackProxy callback) {
    NativeGnss.ICorrectionDataSourceNTRIPSettingsProxy_setMountPointRequestCallback(swigCPtr, IMountPointRequestCallbackProxy.GetCPtr(callback));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  /// <summary>
  /// No argument is passed, so native code decides which callback is removed.
  /// </summary>
  public virtual void removeMountPointRequestCallback() {
    NativeGnss.ICorrectionDataSourceNTRIPSettingsProxy_removeMountPointRequestCallback(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }
}

}
