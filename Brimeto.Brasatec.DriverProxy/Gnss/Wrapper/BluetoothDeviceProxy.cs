/*
 * Wraps a native Bluetooth device described by a name string and an address string, both read back
 * through NativeGnss getters. A device can be built from the two strings, from another device
 * through the native copy entry, or by clone, which asks native code for a pointer. Every native
 * call is followed by a pending-exception check that rethrows in C#.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  using System;
  using System.Runtime.InteropServices;
  using App.ElectronicBubble;

  public class BluetoothDeviceProxy : IDisposable
  {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal BluetoothDeviceProxy (IntPtr cPtr, bool cMemoryOwn)
    {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetCPtr(BluetoothDeviceProxy obj)
    {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~BluetoothDeviceProxy()
    {
      Dispose();
    }

    public virtual void Dispose()
    {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_BluetoothDeviceProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
        // Once Dispose has run, the finalizer is suppressed, so an explicitly disposed wrapper is
        // not disposed a second time by the garbage collector.
        GC.SuppressFinalize(this);
      }
    }

    public override bool Equals(System.Object obj)
    {
      bool equal = false;
      if (obj is BluetoothDeviceProxy)
      {
        equal = (((BluetoothDeviceProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
      }

      return equal;
    }

    public override int GetHashCode()
    {
      return (int)this.swigCPtr.Handle.ToInt64();
    }

    /// <summary>
    /// Both strings are handed to the native constructor unchanged, and this wrapper owns the
    /// pointer it gets back.
    /// </summary>
    public BluetoothDeviceProxy(string name, string address) : this(NativeGnss.CSharp_new_BluetoothDeviceProxy__SWIG_0(name, address), true) {
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    }


    public BluetoothDeviceProxy(BluetoothDeviceProxy assignMe) : this(NativeGnss.CSharp_new_BluetoothDeviceProxy__SWIG_1(BluetoothDeviceProxy.GetCPtr(assignMe)), true) {
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    }

    public string getName() {
      string ret = NativeGnss.CSharp_BluetoothDeviceProxy_getName(swigCPtr);
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
      return ret;
    }

    public string getAddress() {
      string ret = NativeGnss.CSharp_BluetoothDeviceProxy_getAddress(swigCPtr);
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
      return ret;
    }

    public BluetoothDeviceProxy clone() {
      // The clone's wrapper is built with ownership set to false, so its Dispose and finalizer
      // only zero the handle and never call the native delete.
      BluetoothDeviceProxy ret = new BluetoothDeviceProxy(NativeGnss.CSharp_BluetoothDeviceProxy_clone(swigCPtr), false);
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
      return ret;
    }

  }

}
