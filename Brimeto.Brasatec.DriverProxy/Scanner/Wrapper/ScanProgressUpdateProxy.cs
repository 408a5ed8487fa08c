/*
 * Wraps a native progress-update object that carries a scan estimate and a completion percentage.
 * It keeps the same ownership, disposal and address-based equality rules as the other update
 * wrappers. Each native call is followed by a check that throws any error NativeBindings reports
 * as pending.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.Scanning;

public class ScanProgressUpdateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ScanProgressUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ScanProgressUpdateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScanProgressUpdateProxy() {
    Dispose();
  }

  /// <summary>
  /// The lock serializes concurrent Dispose calls, so only one of them can see the handle as set
  /// and delete the native object.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ScanProgressUpdateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ScanProgressUpdateProxy) {
      IntPtr cp = ((ScanProgressUpdateProxy)obj).swigCPtr.Handle;
      equal = (cp.ToInt64() == swigCPtr.Handle.ToInt64());
    }

    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Creates the native object from the estimate's handle and the percentage, then takes ownership
  /// so that Dispose frees it.
  /// </summary>
  public ScanProgressUpdateProxy(IScanEstimateProxy scanEstimate, double precentageDone) : this(NativeBindings.new_ScanProgressUpdateProxy(IScanEstimateProxy.GetHandle(scanEstimate), precentageDone), true) {
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  public IScanEstimateProxy getEstimate() {
    // Passing false means this estimate wrapper never deletes the native estimate when it is
    // disposed or finalized.
    IScanEstimateProxy ret = new IScanEstimateProxy(NativeBindings.ScanProgressUpdateProxy_getEstimate(swigCPtr), false);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public double getPrecentageDone() {
    double ret = NativeBindings.ScanProgressUpdateProxy_getPrecentageDone(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

}

}
