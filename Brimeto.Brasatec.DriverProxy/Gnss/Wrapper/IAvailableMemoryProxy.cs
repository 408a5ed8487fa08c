/*
 * Wraps a native available-memory object, which the ILogInfoProxy base also sees through an upcast
 * pointer, and reads its byte count. Dispose deletes the native object only when owned and clears
 * the ownership flag so the base does not delete it again.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

public class IAvailableMemoryProxy : ILogInfoProxy {
  private HandleRef swigCPtr;

  internal IAvailableMemoryProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IAvailableMemory_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetMemoryHandle(IAvailableMemoryProxy obj) {
    if (obj != null) {
      return obj.swigCPtr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~IAvailableMemoryProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_IAvailableMemory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal;
    if (obj is IAvailableMemoryProxy) {
      IntPtr otherHandle = ((IAvailableMemoryProxy)obj).swigCPtr.Handle;
      IntPtr thisHandle = swigCPtr.Handle;
      equal = otherHandle.ToInt64() == thisHandle.ToInt64();
    } else {
      equal = false;
    }
    return equal;
  }

  public override int GetHashCode() {
    // Disposed wrappers all hold a zero handle, so they compare equal and share hash 0.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual long getBytes() {
    long ret = NativeGnss.getAvailableMemoryBytes(swigCPtr);
    // The check runs after the native call, so an error raised there surfaces as a managed throw
    // and the value is discarded.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}
}
