/*
 * Wraps a native panorama update event that pairs a capture with an integer image index. The
 * capture-and-index constructor creates and owns a new native event, and the pointer constructor
 * wraps an existing one. The getters read the stored values back from native code. Each native
 * call is followed by a check that rethrows any pending native error.
 */
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class PanoramaUpdateEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public PanoramaUpdateEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PanoramaUpdateEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PanoramaUpdateEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native event, and clearing the flag first keeps the
        // delete from running twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_PanoramaUpdateEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    PanoramaUpdateEventProxy rhs = obj as PanoramaUpdateEventProxy;
    if (rhs != null && (rhs.swigCPtr.Handle.ToInt64()==swigCPtr.Handle.ToInt64())) return true;
    return false;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// A null capture is passed to native code as a zero pointer, and the index goes through
  /// unchanged with no range check on the managed side.
  /// </summary>
  public PanoramaUpdateEventProxy(ICaptureProxy capture, int index) : this(NativeMethods.new_PanoramaUpdateEvent(ICaptureProxy.getCPtr(capture), index), true) {
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

  public int getImageIndex() {
    int ret = NativeMethods.PanoramaUpdateEvent_getImageIndex(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public ICaptureProxy getCapture() {
    // Each call builds a new non-owning capture wrapper; disposing it does not delete the native
    // capture, and wrappers from repeated calls compare equal by pointer.
    ICaptureProxy ret = new ICaptureProxy(NativeMethods.PanoramaUpdateEvent_getCapture(swigCPtr), false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

}
}
