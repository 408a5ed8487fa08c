/*
 * Wraps a native container of Bluetooth devices. The container can be built empty, from a
 * BluetoothDeviceVector, or as a copy of another container, and can then be filled one device at a
 * time or cleared. getList returns the contents as a BluetoothDeviceVector wrapper, and
 * addBluetoothDevice passes a device's handle to native code. Each call goes through NativeGnss
 * and throws any pending native exception afterwards. The container's pointer follows the
 * ownership rule in Dispose and the finalizer.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  using System;
  using System.Runtime.InteropServices;
  using App.ElectronicBubble;

  public class BluetoothDeviceListContainerProxy : IDisposable
  {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal BluetoothDeviceListContainerProxy (IntPtr cPtr, bool cMemoryOwn)
    {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetCPtr(BluetoothDeviceListContainerProxy obj)
    {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~BluetoothDeviceListContainerProxy()
    {
      Dispose();
    }

    public virtual void Dispose()
    {
      // Locking on the instance keeps concurrent Dispose calls, or a Dispose call and the
      // finalizer, from both passing the ownership check and deleting twice.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_BluetoothDeviceListContainerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
        GC.SuppressFinalize(this);
      }
    }

    public override bool Equals(System.Object obj)
    {
      bool equal = false;
      if (obj is BluetoothDeviceListContainerProxy)
      {
        equal = (((BluetoothDeviceListContainerProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
      }

      return equal;
    }

    public override int GetHashCode()
    {
      return (int)this.swigCPtr.Handle.ToInt64();
    }

    /// <summary>
    /// The vector argument is passed to native code by the HandleRef that
    /// BluetoothDeviceVector.GetHandleRef returns.
    /// </summary>
    public BluetoothDeviceListContainerProxy(BluetoothDeviceVector bluetoothDeviceLists) : this(NativeGnss.CSharp_new_BluetoothDeviceListContainerProxy__SWIG_0(BluetoothDeviceVector.GetHandleRef(bluetoothDeviceLists)), true) {
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    }

    public BluetoothDeviceListContainerProxy() : this(NativeGnss.CSharp_new_BluetoothDeviceListContainerProxy__SWIG_1(), true) {
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    }

    public virtual BluetoothDeviceVector getList() {
      // Each call builds a new wrapper marked as owning the returned pointer, so disposing that
      // result, or letting its finalizer run, deletes the pointer.
      BluetoothDeviceVector ret = new BluetoothDeviceVector(NativeGnss.CSharp_BluetoothDeviceListContainerProxy_getList(swigCPtr), true);
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
      return ret;
    }

    public BluetoothDeviceListContainerProxy(BluetoothDeviceListContainerProxy copyMe) : this(NativeGnss.CSharp_new_BluetoothDeviceListContainerProxy__SWIG_2(BluetoothDeviceListContainerProxy.GetCPtr(copyMe)), true) {
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    }

    public void addBluetoothDevice(BluetoothDeviceProxy BluetoothDevice) {
      // GetCPtr turns a null device into a zero handle before the handle reaches native code.
      NativeGnss.CSharp_BluetoothDeviceListContainerProxy_addBluetoothDevice(swigCPtr, BluetoothDeviceProxy.GetCPtr(BluetoothDevice));
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    }

    public void clearBluetoothDeviceList() {
      NativeGnss.CSharp_BluetoothDeviceListContainerProxy_clearBluetoothDeviceList(swigCPtr);
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    }

  }

}
