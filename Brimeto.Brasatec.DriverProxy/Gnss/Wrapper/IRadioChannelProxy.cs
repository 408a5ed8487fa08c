/*
 * Wraps a native radio channel object: it reads the channel's id, frequency and in-use flag, and
 * sets that flag, through native calls. The wrapper deletes the native object on Dispose only when
 * it owns it, and each call rethrows any error the native side recorded. Equality and hashing
 * follow the native pointer value.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

public class IRadioChannelProxy : global::System.IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so subclasses can see ownership; it is cleared before the delete so the delete runs
  /// at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Passing true for cMemoryOwn makes this wrapper responsible for deleting cPtr.
  /// </summary>
  internal IRadioChannelProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativeHandle(IRadioChannelProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRadioChannelProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_IRadioChannelProxy(swigCPtr);
        }
        // Zeroed whether or not the object was owned, so a later Dispose skips the delete.
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    IRadioChannelProxy p = obj as IRadioChannelProxy;
    if(p != null)
    {
      // Wrappers for the same native channel compare equal even when they were created separately.
      equal = (swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual int getId() {
    int ret = NativeGnss.CSharp_IRadioChannelProxy_getId(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getFrequency() {
    double ret = NativeGnss.CSharp_IRadioChannelProxy_getFrequency(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool getInUse() {
    bool ret = NativeGnss.CSharp_IRadioChannelProxy_getInUse(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setInUse(bool inUse) {
    NativeGnss.CSharp_IRadioChannelProxy_setInUse(swigCPtr, inUse);
    // The new flag is written only on the native side; a pending error is raised after the write
    // call returns.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
