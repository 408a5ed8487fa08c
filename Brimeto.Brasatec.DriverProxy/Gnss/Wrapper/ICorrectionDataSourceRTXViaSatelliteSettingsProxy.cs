namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native settings of an RTX correction source received from satellite.
/// </summary>
public class ICorrectionDataSourceRTXViaSatelliteSettingsProxy : ICorrectionDataSourceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer, while this class keeps the original for its own native
  /// calls. The two need not be equal.
  /// </summary>
  public ICorrectionDataSourceRTXViaSatelliteSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ICorrectionDataSourceRTXViaSatelliteSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICorrectionDataSourceRTXViaSatelliteSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICorrectionDataSourceRTXViaSatelliteSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The inherited flag is cleared before base.Dispose, so the base never treats the object
        // deleted here as its own.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ICorrectionDataSourceRTXViaSatelliteSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

}
