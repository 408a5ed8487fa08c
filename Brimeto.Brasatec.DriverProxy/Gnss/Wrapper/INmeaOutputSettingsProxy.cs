/*
 * Wraps a native NMEA output-settings object behind a HandleRef and forwards each getter and
 * setter to a NativeGnss function together with that pointer. Enum-typed values cross the boundary
 * as ints: setters cast the argument to int, and getters cast the returned int back. After every
 * native call the code checks NativeGnss.PendingException and rethrows any error the native side
 * recorded, so a failure surfaces right after the call that caused it. Ownership is fixed at
 * construction: Dispose deletes the native object only when swigCMemOwn is true, and in either
 * case it then zeroes the pointer.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class INmeaOutputSettingsProxy : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper reachable until a native
  /// call using it returns. Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; protected so the serial subclass's
  /// Dispose can read and clear it before the base runs.
  /// </summary>
  protected bool swigCMemOwn;
  
  /// <summary>
  /// Instances are built only from existing native pointers; getNmeaSerialOutputSettings, for
  /// example, passes false so a borrowed object is not deleted by its wrapper.
  /// </summary>
  internal INmeaOutputSettingsProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// Maps null to a zero handle, so native calls can take a null wrapper argument without a
  /// NullReferenceException on this side.
  /// </summary>
  internal static HandleRef GetHandleRef(INmeaOutputSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same Dispose, so an owned native object is released even when Dispose
  /// was never called explicitly.
  /// </summary>
  ~INmeaOutputSettingsProxy() {
    Dispose();
  }
  
  /// <summary>
  /// Repeated calls do no harm: the first deletes the native object if owned and zeroes swigCPtr,
  /// and later calls see a zero handle and skip straight to SuppressFinalize.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_INmeaOutputSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Reached on every path, including an already-zero handle, so a wrapper disposed explicitly
      // is not finalized afterwards.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality is by native address only: two wrappers around one pointer are equal whether or not
  /// either owns it, and any two disposed wrappers compare equal because both hold zero.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    
    if (obj is INmeaOutputSettingsProxy) {
      var other = ((INmeaOutputSettingsProxy)obj).swigCPtr;
      equal = (swigCPtr.Handle.ToInt64() == other.Handle.ToInt64());
    }

    return equal;
  }

  /// <summary>
  /// Derived from the same address as Equals, so equal wrappers produce equal hashes; on a 64-bit
  /// process only the low 32 bits of the address are kept.
  /// </summary>
  public override int GetHashCode() {
        return (int) swigCPtr.Handle.ToInt64();
  }
  /// <summary>
  /// Pattern shared by every getter below: call the native function with swigCPtr, then throw any
  /// pending native exception before returning, so a failed read never hands back its int.
  /// </summary>
  public virtual NmeaDevicePortProxy getDevicePort() {
    int ret = NativeGnss.INmeaOutputSettingsProxy_getDevicePort(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return (NmeaDevicePortProxy)ret;
  }

  /// <summary>
  /// Sends the value as its int code; any error the native side records during the write is thrown
  /// right after the call.
  /// </summary>
  public virtual void setDevicePort(NmeaDevicePortProxy port) {
    NativeGnss.INmeaOutputSettingsProxy_setDevicePort(swigCPtr, (int)port);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  /// <summary>
  /// Each NMEA sentence type below (GGA, GST, GSV, RMC, GGK, VTG, ZDA, GLL, GNS, GSA) has its own
  /// get/set pair with the same OutputRateProxy-to-int round trip, and each pair calls only its own
  /// two NativeGnss functions.
  /// </summary>
  public virtual OutputRateProxy getGGAOutputRate() {
    int ret = NativeGnss.INmeaOutputSettingsProxy_getGGAOutputRate(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return (OutputRateProxy)ret;
  }

  public virtual void setGGAOutputRate(OutputRateProxy rate) {
    NativeGnss.INmeaOutputSettingsProxy_setGGAOutputRate(swigCPtr, (int)rate);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual OutputRateProxy getGSTOutputRate() {
    int ret = NativeGnss.INmeaOutputSettingsProxy_getGSTOutputRate(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return (OutputRateProxy)ret;
  }

  public virtual void setGSTOutputRate(OutputRateProxy rate) {
    NativeGnss.INmeaOutputSettingsProxy_setGSTOutputRate(swigCPtr, (int)rate);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual OutputRateProxy getGSVOutputRate() {
    int ret = NativeGnss.INmeaOutputSettingsProxy_getGSVOutputRate(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return (OutputRateProxy)ret;
  }

  public virtual void setGSVOutputRate(OutputRateProxy rate) {
    NativeGnss.INmeaOutputSettingsProxy_setGSVOutputRate(swigCPtr, (int)rate);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual OutputRateProxy getRMCOutputRate() {
    int ret = NativeGnss.INmeaOutputSettingsProxy_getRMCOutputRate(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return (OutputRateProxy)ret;
  }

  public virtual void setRMCOutputRate(OutputRateProxy rate) {
    NativeGnss.INmeaOutputSettingsProxy_setRMCOutputRate(swigCPtr, (int)rate);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual OutputRateProxy getGGKOutputRate() {
    int ret = NativeGnss.INmeaOutputSettingsProxy_getGGKOutputRate(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return (OutputRateProxy)ret;
  }

  public virtual void setGGKOutputRate(OutputRateProxy rate) {
    NativeGnss.INmeaOutputSettingsProxy_setGGKOutputRate(swigCPtr, (int)rate);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual OutputRateProxy getVTGOutputRate() {
    int ret = NativeGnss.INmeaOutputSettingsProxy_getVTGOutputRate(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return (OutputRateProxy)ret;
  }

  public virtual void setVTGOutputRate(OutputRateProxy rate) {
    NativeGnss.INmeaOutputSettingsProxy_setVTGOutputRate(swigCPtr, (int)rate);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual OutputRateProxy getZDAOutputRate() {
    int ret = NativeGnss.INmeaOutputSettingsProxy_getZDAOutputRate(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return (OutputRateProxy)ret;
  }

  public virtual void setZDAOutputRate(OutputRateProxy rate) {
    NativeGnss.INmeaOutputSettingsProxy_setZDAOutputRate(swigCPtr, (int)rate);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual OutputRateProxy getGLLOutputRate() {
    int ret = NativeGnss.INmeaOutputSettingsProxy_getGLLOutputRate(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return (OutputRateProxy)ret;
  }

  public virtual void setGLLOutputRate(OutputRateProxy rate) {
    NativeGnss.INmeaOutputSettingsProxy_setGLLOutputRate(swigCPtr, (int)rate);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual OutputRateProxy getGNSOutputRate() {
    int ret = NativeGnss.INmeaOutputSettingsProxy_getGNSOutputRate(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return (OutputRateProxy)ret;
  }

  public virtual void setGNSOutputRate(OutputRateProxy rate) {
    NativeGnss.INmeaOutputSettingsProxy_setGNSOutputRate(swigCPtr, (int)rate);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual OutputRateProxy getGSAOutputRate() {
    int ret = NativeGnss.INmeaOutputSettingsProxy_getGSAOutputRate(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return (OutputRateProxy)ret;
  }

  /// <summary>
  /// Like every setter here it returns nothing, so the thrown pending exception is the only sign
  /// that a write failed.
  /// </summary>
  public virtual void setGSAOutputRate(OutputRateProxy rate) {
    NativeGnss.INmeaOutputSettingsProxy_setGSAOutputRate(swigCPtr, (int)rate);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
