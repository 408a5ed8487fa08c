/*
 * Wraps a native record of a receiver file holding a name, a size and a creation value; its
 * getters and setters forward straight to native code. Instances come from the three-argument
 * constructor, from the copying constructor, or as non-owning wrappers handed out by
 * ReceiverFileInfoVector.getitem. Only owning instances delete the native record on Dispose. After
 * each native call, any pending native exception is taken and thrown here.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ReceiverFileInfoProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object; false for wrappers over
  /// memory owned elsewhere.
  /// </summary>
  protected bool swigCMemOwn;

  internal ReceiverFileInfoProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ReceiverFileInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reuses Dispose, and because Dispose calls GC.SuppressFinalize, an explicit
  /// Dispose stops this from running later.
  /// </summary>
  ~ReceiverFileInfoProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_ReceiverFileInfoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj)
  {
    var items = obj as ReceiverFileInfoProxy;
    // Equality is by native address, so two wrappers over the same native record compare equal
    // even if only one of them owns it.
    return (null != items) && this.swigCPtr.Handle.ToInt64() == items.swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode()
  {
      // The 64-bit address is truncated to int, so 0x100000010 gives 0x10; equal addresses still
      // give equal hashes, which is all Equals needs.
      return (int)this.swigCPtr.Handle.ToInt64();
  }

  public ReceiverFileInfoProxy(string fileName, uint size, long created) : this(NativeGnss.CSharp_new_ReceiverFileInfoProxy__SWIG_0(fileName, size, created), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  /// <summary>
  /// A null argument reaches native code as a zero handle through GetCPtr, and the native copy
  /// constructor decides what happens then.
  /// </summary>
  public ReceiverFileInfoProxy(ReceiverFileInfoProxy assignMe) : this(NativeGnss.CSharp_new_ReceiverFileInfoProxy__SWIG_1(ReceiverFileInfoProxy.GetCPtr(assignMe)), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public string getFileName() {
    string ret = NativeGnss.CSharp_ReceiverFileInfoProxy_getFileName(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public void setFileName(string fileName) {
    NativeGnss.CSharp_ReceiverFileInfoProxy_setFileName(swigCPtr, fileName);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public long getCreated() {
    long ret = NativeGnss.CSharp_ReceiverFileInfoProxy_getCreated(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public void setCreated(long created) {
    NativeGnss.CSharp_ReceiverFileInfoProxy_setCreated(swigCPtr, created);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public uint getSize() {
    uint ret = NativeGnss.CSharp_ReceiverFileInfoProxy_getSize(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public void setSize(uint size) {
    NativeGnss.CSharp_ReceiverFileInfoProxy_setSize(swigCPtr, size);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public ReceiverFileInfoProxy clone() {
    ReceiverFileInfoProxy ret = new ReceiverFileInfoProxy(NativeGnss.CSharp_ReceiverFileInfoProxy_clone(swigCPtr), false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
