/*
 * Wraps a native panorama status update event that holds a panorama estimate. The estimate
 * constructor creates and owns a new native event, and the pointer constructor wraps an existing
 * one. getEstimate returns a fresh wrapper that does not own the estimate. Each native call is
 * followed by a check that rethrows any pending native error.
 */
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class PanoramaStatusUpdateEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public PanoramaStatusUpdateEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PanoramaStatusUpdateEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PanoramaStatusUpdateEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native event, and clearing the flag first keeps the
        // delete from running twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_PanoramaStatusUpdateEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    PanoramaStatusUpdateEventProxy rhs = obj as PanoramaStatusUpdateEventProxy;
    if (rhs != null && (rhs.swigCPtr.Handle.ToInt64()==swigCPtr.Handle.ToInt64())) return true;
    return false;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// A null estimate is passed to native code as a zero pointer through getCPtr.
  /// </summary>
  public PanoramaStatusUpdateEventProxy(IPanoramaEstimateProxy estimate) : this(NativeMethods.new_PanoramaStatusUpdateEvent(IPanoramaEstimateProxy.getCPtr(estimate)), true) {
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

  public IPanoramaEstimateProxy getEstimate() {
    // The returned wrapper does not own the estimate, so disposing it leaves the native estimate
    // intact; each call builds a new wrapper, and two such wrappers still compare equal by
    // pointer.
    IPanoramaEstimateProxy ret = new IPanoramaEstimateProxy(NativeMethods.PanoramaStatusUpdateEvent_getEstimate(swigCPtr), false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

}
}
