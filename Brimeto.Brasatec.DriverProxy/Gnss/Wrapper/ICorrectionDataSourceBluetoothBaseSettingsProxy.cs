/*
 * Wraps a native Bluetooth base-station correction settings object in a .NET class that holds its
 * handle. When this wrapper owns the object, disposal or finalization deletes it and then hands
 * off to the base class, which releases its own view of the same object.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

public class ICorrectionDataSourceBluetoothBaseSettingsProxy : ICorrectionDataSourceBluetoothSettingsProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by the native upcast, while this class keeps the
  /// raw pointer for calls typed to itself.
  /// </summary>
  internal ICorrectionDataSourceBluetoothBaseSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ICorrectionDataSourceBluetoothBaseSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ICorrectionDataSourceBluetoothBaseSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICorrectionDataSourceBluetoothBaseSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before deleting, so a repeated Dispose and the
          // base.Dispose below both skip a second delete.
          swigCMemOwn = false;
          NativeGnss.delete_ICorrectionDataSourceBluetoothBaseSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICorrectionDataSourceBluetoothBaseSettingsProxy) {
      equal = (((ICorrectionDataSourceBluetoothBaseSettingsProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}

}
