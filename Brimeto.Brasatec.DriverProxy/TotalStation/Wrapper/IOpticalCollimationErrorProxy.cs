/*
 * Wraps a native optical collimation error object. It keeps its own handle and ownership flag next
 * to those the base class holds, deletes the native object on Dispose or finalization, and
 * compares instances by native address.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;
using global::AutolockCalibrationBridge;

public class IOpticalCollimationErrorProxy : ICollimationErrorProxy
 {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base class gets the pointer returned by the upcast call, while this class keeps cPtr
  /// itself. Both ownership flags start from the same cMemoryOwn.
  /// </summary>
  internal IOpticalCollimationErrorProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IOpticalCollimationErrorProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetOpticalHandle(IOpticalCollimationErrorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IOpticalCollimationErrorProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock (this) {
      // Ownership of this handle is tracked separately from the inherited swigCMemOwn, so the base
      // Dispose still deletes the upcast handle after this delete.
      if (this.swigCPtr.Handle != IntPtr.Zero && this.swigCMemOwnDerived) {
        // Clearing the flag before the delete makes any later call skip it, such as the finalizer
        // running after an explicit Dispose.
        this.swigCMemOwnDerived = false;
        NativeMethods.delete_IOpticalCollimationErrorProxy(this.swigCPtr);
      }
      this.swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IOpticalCollimationErrorProxy) {
      IntPtr otherCPtr = ((IOpticalCollimationErrorProxy)obj).swigCPtr.Handle;
      equal = (otherCPtr.ToInt64() == this.swigCPtr.Handle.ToInt64());
    } else {
      equal = false;
    }
    return equal;
  }

  public override int GetHashCode()
   {
     return (int)this.swigCPtr.Handle.ToInt64();
   }

}

}
