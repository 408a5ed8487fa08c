/*
 * Wraps a native GSM base-station correction settings object. It exposes the dial init command,
 * the dial command and the dial-in number as string properties, and lets dial-in status listeners
 * be added and removed. Every call forwards the held handle to a NativeGnss function and then
 * rethrows any pending native error. Disposal deletes the native object only when this wrapper
 * owns it, clears ownership first so no later path deletes it again, and continues into the
 * advanced base class.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

public class ICorrectionDataSourceGSMBaseSettingsProxy : ICorrectionDataSourceAdvancedProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The advanced base receives the upcast pointer, while this class keeps the raw one.
  /// </summary>
  internal ICorrectionDataSourceGSMBaseSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ICorrectionDataSourceGSMBaseSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ICorrectionDataSourceGSMBaseSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICorrectionDataSourceGSMBaseSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so the base Dispose and a finalizer
          // that runs later both find it false.
          swigCMemOwn = false;
          NativeGnss.delete_ICorrectionDataSourceGSMBaseSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Suppressing finalization inside Dispose means the destructor path and an explicit call do
      // not both run cleanup.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICorrectionDataSourceGSMBaseSettingsProxy) {
      equal = (((ICorrectionDataSourceGSMBaseSettingsProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    // Truncates the 64-bit address to int; equal handles always give equal hashes.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual string getDialInitCommand() {
    string ret = NativeGnss.ICorrectionDataSourceGSMBaseSettingsProxy_getDialInitCommand(swigCPtr);
    // The string is read before the error check, so it is discarded when native code reports a
    // failure.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The command string is passed through as given; any native rejection surfaces as the thrown
  /// pending exception.
  /// </summary>
  public virtual void setDialInitCommand(string dialInitCommand) {
    NativeGnss.ICorrectionDataSourceGSMBaseSettingsProxy_setDialInitCommand(swigCPtr, dialInitCommand);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual string getDialCommand() {
    string ret = NativeGnss.ICorrectionDataSourceGSMBaseSettingsProxy_getDialCommand(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setDialCommand(string dialCommand) {
    NativeGnss.ICorrectionDataSourceGSMBaseSettingsProxy_setDialCommand(swigCPtr, dialCommand);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual string getDialInNumber() {
    string ret = NativeGnss.ICorrectionDataSourceGSMBaseSettingsProxy_getDialInNumber(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Each setter here follows the same pattern: forward the value, then rethrow any pending native
  /// error.
  /// </summary>
  public virtual void setDialInNumber(string dialInNumber) {
    NativeGnss.ICorrectionDataSourceGSMBaseSettingsProxy_setDialInNumber(swigCPtr, dialInNumber);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void addDialInStatusListener(IDialInStatusListenerProxy listener) {
    // The listener is turned into a native handle with IDialInStatusListenerProxy.GetHandle before
    // registration.
    NativeGnss.ICorrectionDataSourceGSMBaseSettingsProxy_addDialInStatusListener(swigCPtr, IDialInStatusListenerProxy.GetHandle(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void removeDialInStatusListener(IDialInStatusListenerProxy listener) {
    // Uses the same GetHandle conversion as addDialInStatusListener for the listener being
    // removed.
    NativeGnss.ICorrectionDataSourceGSMBaseSettingsProxy_removeDialInStatusListener(swigCPtr, IDialInStatusListenerProxy.GetHandle(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
