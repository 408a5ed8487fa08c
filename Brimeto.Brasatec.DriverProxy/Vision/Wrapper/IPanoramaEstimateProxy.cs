/*
 * Wraps a native panorama-estimate object held as a pointer handle. Each getter calls a
 * NativeMethods entry point and then turns any pending native error into a thrown exception.
 * Disposal can run explicitly or from the finalizer; it deletes the native object only when this
 * wrapper owns it, then zeroes the handle so later Dispose calls skip deletion. Equality and
 * hashing use the native address, so two wrappers around the same pointer compare equal.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using NativeMethods = global::ImagingProperties.NativeMethods;

public class IPanoramaEstimateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose frees the native object, and the HandleRef keeps this
  /// wrapper reachable while native calls use the pointer.
  /// </summary>
  public IPanoramaEstimateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper is passed to native code as a zero pointer.
  /// </summary>
  public static HandleRef getCPtr(IPanoramaEstimateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPanoramaEstimateProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before deletion, so a repeated Dispose call never deletes the
          // native object twice.
          swigCMemOwn = false;
          NativeMethods.delete_IPanoramaEstimateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(Object obj) {
    IPanoramaEstimateProxy other = obj as IPanoramaEstimateProxy;
    if (other == null) return false;
    return other.swigCPtr.Handle == swigCPtr.Handle;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual int getImagesCompleted() {
    int ret = NativeMethods.IPanoramaEstimateProxy_getImagesCompleted(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual int getImagesTotal() {
    int ret = NativeMethods.IPanoramaEstimateProxy_getImagesTotal(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.TimeEstimateProxy getTimeEstimate() {
    // The wrapper is created without ownership, so disposing the returned TimeEstimateProxy leaves
    // the native estimate undeleted.
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.TimeEstimateProxy ret = new Brimeto.Brasatec.DriverProxy.Common.Wrapper.TimeEstimateProxy(NativeMethods.IPanoramaEstimateProxy_getTimeEstimate(swigCPtr), false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

}

}
