namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native NMEA output interface of a GNSS receiver.
/// </summary>
public class IBrasatecNmeaOutputProxy : IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the upcast pointer, and swigCPtr keeps the derived one.
  /// </summary>
  public IBrasatecNmeaOutputProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IBrasatecNmeaOutputProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null gives a zero handle instead of an exception.
  /// </summary>
  public static HandleRef getCPtr(IBrasatecNmeaOutputProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecNmeaOutputProxy() {
    Dispose();
  }

  /// <summary>
  /// An owned native object is deleted once. Finalization is suppressed and the base class then
  /// releases its handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_IBrasatecNmeaOutputProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Null when iObj gives a zero pointer. The result is non-owning, so disposing it frees nothing
  /// native.
  /// </summary>
  public static IBrasatecNmeaOutputProxy getBrasatecNmeaOutput(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeGnss.IBrasatecNmeaOutputProxy_getBrasatecNmeaOutput(IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecNmeaOutputProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecNmeaOutputProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual NmeaDevicePortVector listSupportedNmeaDevicePort() {
    // The vector is wrapped unconditionally, so the result is never null. It owns its native
    // memory.
    NmeaDevicePortVector ret = new NmeaDevicePortVector(NativeGnss.IBrasatecNmeaOutputProxy_listSupportedNmeaDevicePort(swigCPtr), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual INmeaOutputSettingsProxy createNmeaOutputSettings(NmeaDevicePortProxy port) {
    // The port is passed as its int value. Null on a zero pointer; otherwise the caller owns the
    // result.
    IntPtr cPtr = NativeGnss.IBrasatecNmeaOutputProxy_createNmeaOutputSettings(swigCPtr, (int)port);
    INmeaOutputSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new INmeaOutputSettingsProxy(cPtr, true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void configureNmeaOutput(INmeaOutputSettingsProxy settings) {
    // Only the handle is passed; ownership of settings stays with the caller.
    NativeGnss.IBrasatecNmeaOutputProxy_configureNmeaOutput(swigCPtr, INmeaOutputSettingsProxy.GetHandleRef(settings));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  /// <summary>
  /// No managed reference to the listener is kept here, so the caller controls its lifetime.
  /// </summary>
  public virtual void addNmeaOutputListener(INmeaOutputListenerProxy listener) {
    NativeGnss.IBrasatecNmeaOutputProxy_addNmeaOutputListener(swigCPtr, INmeaOutputListenerProxy.GetCPtr(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void removeNmeaOutputListener(INmeaOutputListenerProxy listener) {
    NativeGnss.IBrasatecNmeaOutputProxy_removeNmeaOutputListener(swigCPtr, INmeaOutputListenerProxy.GetCPtr(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }
}

}
