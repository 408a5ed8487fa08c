/*
 * Wraps a native object holding an int progress value for deleting files, which can be read and
 * written through the native side. The public constructor creates and owns the native object, and
 * every native call is followed by a NativeGnss.PendingException check that rethrows native
 * errors.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class DeleteFilesProgressProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal DeleteFilesProgressProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef GetCPtr(DeleteFilesProgressProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~DeleteFilesProgressProxy() {
    Dispose();
  }
  
  public virtual void Dispose() {
lock(this)  {
      // Only an owning wrapper frees the native object, and clearing the flag first means this
      // happens at most once.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeGnss.DeleteFilesProgressProxy_Dispose(swigCPtr);
      }
swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is DeleteFilesProgressProxy) {
      DeleteFilesProgressProxy p = (DeleteFilesProgressProxy)obj;
      // Equality compares native addresses, not progress values: two separate objects both set to
      // 50 are not equal.
      equal = (p.swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    // Uses the native address cut to int, matching the address-based Equals.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public DeleteFilesProgressProxy(int progress) : this(NativeGnss.new_DeleteFilesProgressProxy(progress), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public int getProgress() {
    // Reads the value from the native object on each call; nothing is cached here.
    int ret = NativeGnss.DeleteFilesProgressProxy_getProgress(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public void setProgress(int progress) {
    // The value goes to the native object with no managed range check.
    NativeGnss.DeleteFilesProgressProxy_setProgress(swigCPtr, progress);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
