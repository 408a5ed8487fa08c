namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native settings of an RTX correction source reached over IP.
/// </summary>
public class ICorrectionDataSourceRTXViaIpSettingsProxy : ICorrectionDataSourceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer, and this class keeps the original for its own calls. The
  /// two may differ.
  /// </summary>
  public ICorrectionDataSourceRTXViaIpSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ICorrectionDataSourceRTXViaIpSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICorrectionDataSourceRTXViaIpSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICorrectionDataSourceRTXViaIpSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The inherited flag is cleared first, so base.Dispose does not treat the deleted object
        // as its own.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ICorrectionDataSourceRTXViaIpSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual RTXDataStreamVector listSupportedRTXDataStreams() {
    // The returned vector owns the native list, so the caller should dispose it.
    RTXDataStreamVector ret = new RTXDataStreamVector(NativeGnss.ICorrectionDataSourceRTXViaIpSettingsProxy_listSupportedRTXDataStreams(swigCPtr), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual RTXDataStreamProxy getStream() {
    // The int from native code is cast with no range check, so an undefined enum value passes
    // through unchanged.
    RTXDataStreamProxy ret = (RTXDataStreamProxy)NativeGnss.ICorrectionDataSourceRTXViaIpSettingsProxy_getStream(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setStream(RTXDataStreamProxy stream) {
    // The enum travels as its underlying int value.
    NativeGnss.ICorrectionDataSourceRTXViaIpSettingsProxy_setStream(swigCPtr, (int)stream);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }
}

}
