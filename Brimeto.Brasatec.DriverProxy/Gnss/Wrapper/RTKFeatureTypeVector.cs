namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native vector of RTK survey features.
/// </summary>
public class RTKFeatureTypeVector : IEnumerable<RTKFeatureTypeProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn true makes Dispose free the native vector. With false, it is left to its owner.
  /// </summary>
  public RTKFeatureTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(RTKFeatureTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RTKFeatureTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so repeated Dispose calls free the vector at
          // most once.
          swigCMemOwn = false;
          NativeGnss.delete_RTKFeatureTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get {
      // The native uint size is cast to int, so a size above int.MaxValue would turn negative.
      return (int)size();
    }
  }

  public RTKFeatureTypeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  // Size and items are read from the native vector on every step.
  public IEnumerator<RTKFeatureTypeProxy> GetEnumerator() {
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

  public uint size() {
    uint ret = NativeGnss.RTKFeatureTypeVector_size(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The index is not checked here. Native range errors surface through the pending exception
  /// check.
  /// </summary>
  public RTKFeatureTypeProxy getitem(int index) {
    // The native value is cast to the enum with no check that it is a defined member.
    RTKFeatureTypeProxy ret = (RTKFeatureTypeProxy)NativeGnss.RTKFeatureTypeVector_getitem(swigCPtr, index);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
