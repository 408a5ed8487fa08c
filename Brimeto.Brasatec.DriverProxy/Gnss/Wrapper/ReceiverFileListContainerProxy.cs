/*
 * Wraps a native container that holds a list of receiver file records together with an
 * available-memory value. It can be built empty, from a ReceiverFileInfoVector plus a memory
 * value, or as a copy of another container. Records are then added one at a time or cleared, and
 * the list is read back as a ReceiverFileInfoVector. It deletes its native object on Dispose only
 * when it owns it. After each call, any native exception left pending is rethrown.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ReceiverFileListContainerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ReceiverFileListContainerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ReceiverFileListContainerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ReceiverFileListContainerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_ReceiverFileListContainerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This step runs even when the handle is already zero, so a repeated Dispose call only
      // repeats it.
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj)
  {
    var items = obj as ReceiverFileListContainerProxy;
    return (null != items) && this.swigCPtr.Handle.ToInt64() == items.swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode()
  {
      return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The vector is passed as its native handle through GetCPtr, and a null vector becomes a zero
  /// handle.
  /// </summary>
  public ReceiverFileListContainerProxy(ReceiverFileInfoVector fileLists, long availableMemory) : this(NativeGnss.CSharp_new_ReceiverFileListContainerProxy__SWIG_0(ReceiverFileInfoVector.GetCPtr(fileLists), availableMemory), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public ReceiverFileListContainerProxy() : this(NativeGnss.CSharp_new_ReceiverFileListContainerProxy__SWIG_1(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public ReceiverFileInfoVector getList() {
    // This wrapper is created as owner, unlike getParameters and getitem, so disposing or
    // finalizing the returned vector deletes the native vector it points to.
    ReceiverFileInfoVector ret = new ReceiverFileInfoVector(NativeGnss.CSharp_ReceiverFileListContainerProxy_getList(swigCPtr), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public ReceiverFileListContainerProxy(ReceiverFileListContainerProxy copyMe) : this(NativeGnss.CSharp_new_ReceiverFileListContainerProxy__SWIG_2(ReceiverFileListContainerProxy.GetCPtr(copyMe)), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public long getAvailableMemory() {
    long ret = NativeGnss.CSharp_ReceiverFileListContainerProxy_getAvailableMemory(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public void addReceiverFileInfo(ReceiverFileInfoProxy receiverFileInfo) {
    // Only the record's native handle is passed; the managed wrapper keeps its own ownership flag
    // unchanged.
    NativeGnss.CSharp_ReceiverFileListContainerProxy_addReceiverFileInfo(swigCPtr, ReceiverFileInfoProxy.GetCPtr(receiverFileInfo));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public void clearReceiverFileList() {
    NativeGnss.CSharp_ReceiverFileListContainerProxy_clearReceiverFileList(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public void setAvailableMemory(long availableMemory) {
    NativeGnss.CSharp_ReceiverFileListContainerProxy_setAvailableMemory(swigCPtr, availableMemory);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
