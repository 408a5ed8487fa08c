/*
 * Wraps a native object that holds one integer progress value for a file import, with a getter and
 * setter that forward to native code. Construction allocates the native object and takes ownership
 * of it. Dispose or the finalizer frees it once, and any native error from a call is rethrown
 * afterward as a managed exception.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class FileImportProgressProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FileImportProgressProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetProgressHandle(FileImportProgressProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FileImportProgressProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock stops the finalizer and an explicit Dispose from both deleting. The flag is cleared
    // first and the handle zeroed, so later calls do nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeGnss.CSharp_delete_FileImportProgressProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is FileImportProgressProxy)
      equal = (((FileImportProgressProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// No range is enforced here; the value goes to the native constructor unchanged.
  /// </summary>
  public FileImportProgressProxy(int progress) : this(NativeGnss.CSharp_new_FileImportProgressProxy__SWIG_0(progress), true) {
  if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public int getProgress() {
    int ret = NativeGnss.CSharp_FileImportProgressProxy_getProgress(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public void setProgress(int progress) {
    // Writes go straight to the native object and nothing is cached on the managed side, so
    // getProgress reads the native value every time.
    NativeGnss.CSharp_FileImportProgressProxy_setProgress(swigCPtr, progress);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }
}

}
