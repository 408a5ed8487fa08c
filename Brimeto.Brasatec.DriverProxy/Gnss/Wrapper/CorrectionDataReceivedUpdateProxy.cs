/*
 * Holds a native update carrying one received byte count behind a managed handle. The count is set
 * by the constructor and read back by the getter. Each native call is followed by a check that
 * rethrows any pending native error, and equality and hashing use the native address.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class CorrectionDataReceivedUpdateProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True for wrappers made by the public constructor, so their native update is deleted on Dispose
  /// or finalization.
  /// </summary>
  protected bool swigCMemOwn;

  internal CorrectionDataReceivedUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(CorrectionDataReceivedUpdateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CorrectionDataReceivedUpdateProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Zeroing the handle under the lock turns later Dispose calls into no-ops.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_CorrectionDataReceivedUpdateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj)
  {
      var otherSrc = obj as CorrectionDataReceivedUpdateProxy;
      if (otherSrc == null)
      {
          return false;
      }
      // Two wrappers match only when they hold the same native address.
      return ((CorrectionDataReceivedUpdateProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    // Truncates the address to int; equal addresses still hash alike.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public CorrectionDataReceivedUpdateProxy(uint receivedBytes) : this(NativeGnss.CSharp_new_CorrectionDataReceivedUpdateProxy__SWIG_0(receivedBytes), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public uint getReceivedBytes() {
    // The count stays unsigned, so values above int.MaxValue are returned unchanged.
    uint ret = NativeGnss.CSharp_CorrectionDataReceivedUpdateProxy_getReceivedBytes(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
