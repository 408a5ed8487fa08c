namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using ImagingProperties;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native vector of frame types.
/// </summary>
public class FrameTypeVector : IEnumerable<FrameTypeProxy>, IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for as long as a native call is using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose frees the native vector. Pass false for a vector that is
  /// owned elsewhere.
  /// </summary>
  public FrameTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(FrameTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FrameTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes an explicit Dispose with the finalizer. Together with clearing the flag,
    // it makes the native delete run at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_FrameTypeVector(swigCPtr);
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

  public FrameTypeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  // Size and items are read from the native vector on every step.
  public IEnumerator<FrameTypeProxy> GetEnumerator() {
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

  public uint size() {
    uint ret = NativeMethods.FrameTypeVector_size(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is passed on unchecked. An out-of-range index only surfaces if the native call
  /// records an error.
  /// </summary>
  public FrameTypeProxy getitem(int index) {
    FrameTypeProxy ret = (FrameTypeProxy)NativeMethods.FrameTypeVector_getitem(swigCPtr, index);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }
}

}
