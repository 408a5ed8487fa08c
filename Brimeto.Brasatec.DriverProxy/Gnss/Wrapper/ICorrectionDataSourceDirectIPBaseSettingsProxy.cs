/*
 * Wraps a native direct-IP base-station correction settings object on top of the direct-IP
 * settings class. It keeps a typed handle, deletes the native object once if it owns it, then
 * disposes up through the base classes.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

public class ICorrectionDataSourceDirectIPBaseSettingsProxy : ICorrectionDataSourceDirectIPSettingsProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer feeds the direct-IP settings base, and the raw pointer stays here.
  /// </summary>
  internal ICorrectionDataSourceDirectIPBaseSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ICorrectionDataSourceDirectIPBaseSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ICorrectionDataSourceDirectIPBaseSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICorrectionDataSourceDirectIPBaseSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ICorrectionDataSourceDirectIPBaseSettingsProxy(swigCPtr);
        }
        // Zeroing the handle even when not owned makes later calls pass a null pointer instead of
        // a released one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICorrectionDataSourceDirectIPBaseSettingsProxy) {
      // Only the addresses are compared. Two wrappers of one native object are equal, and so are
      // any two disposed ones, because both handles are zero.
      equal = (((ICorrectionDataSourceDirectIPBaseSettingsProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}

}
