/*
 * Extends the NMEA output-settings wrapper with serial-line settings, baud rate and parity, on the
 * same native object. It holds two pointers: its own swigCPtr for the serial calls, and the one
 * passed through INmeaSerialOutputSettingsProxy_SWIGUpcast and held by the base for the inherited
 * rate and port calls. getNmeaSerialOutputSettings turns a base wrapper into this type without
 * taking ownership.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class INmeaSerialOutputSettingsProxy : INmeaOutputSettingsProxy {
  /// <summary>
  /// A separate private field from the base's: serial calls use this pointer, while inherited calls
  /// use the upcast pointer stored by the base.
  /// </summary>
  private HandleRef swigCPtr;
  
  /// <summary>
  /// The base receives the upcast pointer and the ownership flag; this class keeps the pointer it
  /// was given.
  /// </summary>
  internal INmeaSerialOutputSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.INmeaSerialOutputSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef GetSerialHandleRef(INmeaSerialOutputSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INmeaSerialOutputSettingsProxy() {
    Dispose();
  }
  
  /// <summary>
  /// Deletes through the serial delete function when owned and clears swigCMemOwn first, so
  /// base.Dispose then sees false and only zeroes its own pointer; the native object is deleted at
  /// most once.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_INmeaSerialOutputSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    
    if (obj is INmeaSerialOutputSettingsProxy) {
      var other = ((INmeaSerialOutputSettingsProxy)obj).swigCPtr;
      equal = (swigCPtr.Handle.ToInt64() == other.Handle.ToInt64());
    }

    return equal;
  }

  public override int GetHashCode() {
        return (int) swigCPtr.Handle.ToInt64();
  }
  /// <summary>
  /// The baud rate passes through as a plain int, with no range check on this side.
  /// </summary>
  public virtual int getBaudrate() {
    int ret = NativeGnss.INmeaSerialOutputSettingsProxy_getBaudrate(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setBaudrate(int baudrate) {
    NativeGnss.INmeaSerialOutputSettingsProxy_setBaudrate(swigCPtr, baudrate);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual INmeaSerialOutputSettingsProxy.ParityProxy getParity() {
    int ret = NativeGnss.INmeaSerialOutputSettingsProxy_getParity(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return (INmeaSerialOutputSettingsProxy.ParityProxy)ret;
  }

  public virtual void setParity(INmeaSerialOutputSettingsProxy.ParityProxy parity) {
    NativeGnss.INmeaSerialOutputSettingsProxy_setParity(swigCPtr, (int)parity);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public static INmeaSerialOutputSettingsProxy getNmeaSerialOutputSettings(INmeaOutputSettingsProxy iObj) {
    IntPtr cPtr = NativeGnss.INmeaSerialOutputSettingsProxy_getNmeaSerialOutputSettings(INmeaOutputSettingsProxy.GetHandleRef(iObj));
    // A zero pointer yields null; otherwise the wrapper gets cMemoryOwn false, so disposing it
    // leaves the native object alive. The pending check runs after construction, so a failure
    // throws and drops the new wrapper.
    INmeaSerialOutputSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new INmeaSerialOutputSettingsProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// setParity sends these as 0, 1 and 2, and getParity casts the native int back to this enum.
  /// </summary>
  public enum ParityProxy {
    None = 0,
    Even = None + 1,
    Odd = Even + 1
  }

}

}
