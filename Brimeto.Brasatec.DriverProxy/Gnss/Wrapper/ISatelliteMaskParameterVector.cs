namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native vector of satellite mask parameters.
/// </summary>
public class ISatelliteMaskParameterVector : IEnumerable<ISatelliteMaskParameterProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ISatelliteMaskParameterVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISatelliteMaskParameterVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISatelliteMaskParameterVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ISatelliteMaskParameterVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get {
      // The native size is unsigned. A size above int.MaxValue turns negative here, and
      // enumeration then yields nothing.
      return (int)size();
    }
  }

  public ISatelliteMaskParameterProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  // Size and items are read from the native vector on every step.
  public IEnumerator<ISatelliteMaskParameterProxy> GetEnumerator() {
    // Count is read again on every iteration, so a change to the native vector during enumeration
    // is seen at once.
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

  public uint size() {
    uint ret = NativeGnss.ISatelliteMaskParameterVector_size(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// There is no managed bounds check. Any native error comes back as the pending exception.
  /// </summary>
  public ISatelliteMaskParameterProxy getitem(int index) {
    IntPtr cPtr = NativeGnss.ISatelliteMaskParameterVector_getitem(swigCPtr, index);
    // Items are base-typed views that do not own memory. The static getters on
    // ISatelliteMaskParameterProxy give the typed views.
    ISatelliteMaskParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ISatelliteMaskParameterProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
