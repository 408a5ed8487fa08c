/*
 * Holds a native antenna pointer and exposes its type, ID and serial number to managed code. Each
 * getter passes the stored handle to NativeGnss, then rethrows any exception the native side left
 * pending. The ownership flag decides whether Dispose deletes the native object, and derived
 * wrappers clear it before calling this Dispose.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

public class IAntennaProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; it is protected so derived wrappers can clear it
  /// after their own delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal IAntennaProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetAntennaHandle(IAntennaProxy obj) {
    if (obj != null) {
      return obj.swigCPtr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~IAntennaProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_IAntenna(swigCPtr);
        }
        // Zeroing the handle turns any later Dispose call, including the finalizer's, into a
        // no-op.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal;
    if (obj is IAntennaProxy) {
      IntPtr otherHandle = ((IAntennaProxy)obj).swigCPtr.Handle;
      IntPtr thisHandle = swigCPtr.Handle;
      equal = otherHandle.ToInt64() == thisHandle.ToInt64();
    } else {
      equal = false;
    }
    return equal;
  }

  public override int GetHashCode() {
    // Truncates the 64-bit handle to int, e.g. 0x100000010 hashes to 0x10; equal handles still
    // give equal hashes.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual AntennaTypeProxy getType() {
    int ret = NativeGnss.getAntennaType(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    // The int is cast without a range check, so a value the enum does not name comes back unnamed.
    return (AntennaTypeProxy)ret;
  }

  public virtual int getID() {
    int ret = NativeGnss.getAntennaID(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual string getSerialNumber() {
    string ret = NativeGnss.getAntennaSerialNumber(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}
}
