/*
 * Wraps a native Bluetooth rover correction settings object. Its methods load the list of
 * Bluetooth devices, reconnect the device, get and set the Bluetooth address, and get and set the
 * base station index. Each method passes the held handle to a native function, then checks
 * NativeGnss for a pending native error and rethrows it before returning. Disposal deletes the
 * native object only when this wrapper owns it, then continues into the base classes.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

public class ICorrectionDataSourceBluetoothRoverSettingsProxy : ICorrectionDataSourceBluetoothSettingsProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is upcast for the base constructor. cMemoryOwn decides whether Dispose deletes the
  /// native object.
  /// </summary>
  internal ICorrectionDataSourceBluetoothRoverSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ICorrectionDataSourceBluetoothRoverSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ICorrectionDataSourceBluetoothRoverSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICorrectionDataSourceBluetoothRoverSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is shared with the base classes, none of which declares its own, so clearing
          // it here stops the base Dispose from deleting the object again.
          swigCMemOwn = false;
          NativeGnss.delete_ICorrectionDataSourceBluetoothRoverSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Called inside the lock after this level's handle is zeroed, so the base releases its own
      // upcast handle next.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICorrectionDataSourceBluetoothRoverSettingsProxy) {
      equal = (((ICorrectionDataSourceBluetoothRoverSettingsProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    // Truncates the 64-bit address to int, so 0x100000010 hashes to 0x10. Equal handles still give
    // equal hashes, which keeps the hash consistent with Equals.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual BluetoothDeviceListContainerProxy loadBluetoothDevices() {
    // false is passed as the ownership flag, so this wrapper does not claim the returned native
    // list.
    BluetoothDeviceListContainerProxy ret = new BluetoothDeviceListContainerProxy(NativeGnss.ICorrectionDataSourceBluetoothRoverSettingsProxy_loadBluetoothDevices(swigCPtr), false);
    // The native result is already wrapped at this point, but it is dropped if a native error is
    // pending.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void reconnectBluetoothDevice() {
    // This call returns nothing, so the pending-exception check below is the only way a native
    // failure reaches the caller.
    NativeGnss.ICorrectionDataSourceBluetoothRoverSettingsProxy_reconnectBluetoothDevice(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual string getBluetoothAddress() {
    string ret = NativeGnss.ICorrectionDataSourceBluetoothRoverSettingsProxy_getBluetoothAddress(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setBluetoothAddress(string address) {
    // The address string is handed to native code unchanged; whether it is valid is decided only
    // on the native side, and any rejection surfaces as the pending exception.
    NativeGnss.ICorrectionDataSourceBluetoothRoverSettingsProxy_setBluetoothAddress(swigCPtr, address);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual short getBaseStationIndex() {
    short ret = NativeGnss.ICorrectionDataSourceBluetoothRoverSettingsProxy_getBaseStationIndex(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setBaseStationIndex(short baseStationIndex) {
    // The index is a 16-bit short, so callers working with int must narrow it before calling.
    NativeGnss.ICorrectionDataSourceBluetoothRoverSettingsProxy_setBaseStationIndex(swigCPtr, baseStationIndex);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
