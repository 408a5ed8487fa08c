/*
 * Wraps a native Bluetooth correction settings object between the advanced correction source and
 * the Bluetooth base and rover settings. It keeps its own typed handle and deletes the native
 * object only when ownership is still set once derived classes have disposed.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

public class ICorrectionDataSourceBluetoothSettingsProxy : ICorrectionDataSourceAdvancedProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to the advanced base, and this level keeps its own pointer.
  /// </summary>
  internal ICorrectionDataSourceBluetoothSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ICorrectionDataSourceBluetoothSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ICorrectionDataSourceBluetoothSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICorrectionDataSourceBluetoothSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ICorrectionDataSourceBluetoothSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Chains disposal upward; this runs inside the lock, after this level's handle is zeroed.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICorrectionDataSourceBluetoothSettingsProxy) {
      equal = (((ICorrectionDataSourceBluetoothSettingsProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    // Truncates the address to int; equal handles give equal hashes.
    return (int)swigCPtr.Handle.ToInt64();
  }

}

}
