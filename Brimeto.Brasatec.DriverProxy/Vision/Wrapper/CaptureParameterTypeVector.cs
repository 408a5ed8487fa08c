namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using ImagingProperties;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native vector of capture parameter types.
/// </summary>
public class CaptureParameterTypeVector : IEnumerable<CaptureParameterTypeProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CaptureParameterTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CaptureParameterTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CaptureParameterTypeVector() {
    Dispose();
  }

  /// <summary>
  /// The handle is zeroed only if it was non-zero. Deletion happens only for an owned vector, and
  /// the flag is cleared first so a second call never deletes again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_CaptureParameterTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  public CaptureParameterTypeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  // Size and items are read from the native vector on every step.
  public IEnumerator<CaptureParameterTypeProxy> GetEnumerator() {
    // Count is re-read from native on every pass, so changes to the vector during enumeration move
    // the loop bound.
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

  public uint size() {
    uint ret = NativeMethods.CaptureParameterTypeVector_size(swigCPtr);
    // A pending native error is thrown here instead of returning a size that may be invalid.
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public CaptureParameterTypeProxy getitem(int index) {
    // An enum cast performs no range check, so an unexpected native value comes back as an unnamed
    // member.
    CaptureParameterTypeProxy ret = (CaptureParameterTypeProxy)NativeMethods.CaptureParameterTypeVector_getitem(swigCPtr, index);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }
}

}
