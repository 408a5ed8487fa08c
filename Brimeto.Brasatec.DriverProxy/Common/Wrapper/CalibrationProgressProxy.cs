/*
 * Wraps a native object that holds one integer progress value. The int constructor creates and
 * owns that object, and getProgress and setProgress read and write it through native calls that
 * rethrow pending native errors. Equality and hashing go by the native address, not by the stored
 * value.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {
using System;
using System.Runtime.InteropServices;

public class CalibrationProgressProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CalibrationProgressProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // The HandleRef keeps this wrapper alive for the duration of each native call that receives
    // it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CalibrationProgressProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CalibrationProgressProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Only an owning wrapper with a live pointer deletes. Clearing the flag first makes repeated
      // Dispose calls harmless.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        TorvaDorCommonPINVOKE.delete_CalibrationProgressProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equals = false;
    if (obj is CalibrationProgressProxy) {
      IntPtr otherPtr = (obj as CalibrationProgressProxy).swigCPtr.Handle;
      // Two wrappers are equal only when they point at the same native object, so two objects
      // holding the same progress compare unequal. Disposed wrappers all hold zero and compare
      // equal.
      equals = (otherPtr.ToInt64() == this.swigCPtr.Handle.ToInt64());
    } else {
      equals = false;
    }
    return equals;
  }

  public override int GetHashCode() {
    // Truncates the address to 32 bits. Equal addresses still give equal hashes, which keeps this
    // consistent with Equals.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The given progress is stored in a newly created native object owned by this wrapper.
  /// </summary>
  public CalibrationProgressProxy(int progress) : this(TorvaDorCommonPINVOKE.new_CalibrationProgressProxy(progress), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public int getProgress() {
    int ret = TorvaDorCommonPINVOKE.CalibrationProgressProxy_getProgress(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setProgress(int progress) {
    TorvaDorCommonPINVOKE.CalibrationProgressProxy_setProgress(swigCPtr, progress);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
