/*
 * Wraps a native state-update object that holds one scan state, which moves to and from native
 * code as an int. It follows the same pattern of pointer ownership, disposal and address equality
 * as the other update wrappers.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.Scanning;

public class ScanStateUpdateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ScanStateUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ScanStateUpdateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScanStateUpdateProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ScanStateUpdateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ScanStateUpdateProxy) {
      IntPtr cp = ((ScanStateUpdateProxy)obj).swigCPtr.Handle;
      equal = (cp.ToInt64() == swigCPtr.Handle.ToInt64());
    }

    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The enum is cast to int for the native constructor, and the new object is owned, so Dispose
  /// releases it.
  /// </summary>
  public ScanStateUpdateProxy(ScanStateProxy scanSate) : this(NativeBindings.new_ScanStateUpdateProxy((int)scanSate), true) {
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  public ScanStateProxy getScanState() {
    // The returned int is cast back to ScanStateProxy without a range check, so an unknown native
    // value becomes an unnamed enum value.
    ScanStateProxy ret = (ScanStateProxy)NativeBindings.ScanStateUpdateProxy_getScanState(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

}

}
