/*
 * Wraps a native Bluetooth NMEA output settings object as a subclass of the generic NMEA output
 * settings wrapper. It keeps its own pointer alongside the upcast pointer held by the base. The
 * static getter turns a generic settings wrapper into this type through a native call and returns
 * null for a zero pointer. Its result never owns the native object. Dispose releases this level
 * first and then calls the base.
 */
using App.ElectronicBubble;
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

public class INmeaBluetoothOutputSettingsProxy : INmeaOutputSettingsProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the native upcast, while this class keeps the
  /// unconverted pointer. Both levels share the inherited ownership flag.
  /// </summary>
  internal INmeaBluetoothOutputSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.INmeaBluetoothOutputSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(INmeaBluetoothOutputSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INmeaBluetoothOutputSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the inherited flag before the delete means it is already false when
          // base.Dispose runs at the end.
          swigCMemOwn = false;
          NativeGnss.delete_INmeaBluetoothOutputSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (obj == null)
        return false;
    return (obj as INmeaBluetoothOutputSettingsProxy)?.swigCPtr.Handle == swigCPtr.Handle;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public static INmeaBluetoothOutputSettingsProxy getNmeaSerialOutputSettings(INmeaOutputSettingsProxy iObj) {
    IntPtr cPtr = NativeGnss.INmeaBluetoothOutputSettingsProxy_getNmeaSerialOutputSettings(INmeaOutputSettingsProxy.GetHandleRef(iObj));
    // Created without ownership, so disposing the returned wrapper never deletes the native
    // settings.
    INmeaBluetoothOutputSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new INmeaBluetoothOutputSettingsProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}
}
