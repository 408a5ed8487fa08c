/*
 * Wraps a native update object that carries a container of GNSS observations. It is built from a
 * GNSSObservationContainerProxy and read back through getObservations. The wrapper deletes what
 * its public constructor creates, once, on Dispose or finalization, and its equality and hashing
 * follow the native pointer. Each native call is followed by a check that rethrows any exception
 * the native side left pending.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;

public class PositioningObservationUpdateProxy : global::System.IDisposable {
  protected bool swigCMemOwn;
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal PositioningObservationUpdateProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetNativeHandle(PositioningObservationUpdateProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~PositioningObservationUpdateProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A wrapper made with ownership false, such as one made around a borrowed pointer, is only
      // detached here.
      if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        global::App.ElectronicBubble.NativeGnss.CSharp_delete_PositioningObservationUpdateProxy(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is PositioningObservationUpdateProxy) {
      PositioningObservationUpdateProxy p = (PositioningObservationUpdateProxy)obj;
      // Identity is the native pointer, so wrappers reset to zero by Dispose are equal to each
      // other.
      equal = (p.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The container's native handle, not the managed wrapper, is what reaches the native
  /// constructor.
  /// </summary>
  public PositioningObservationUpdateProxy(GNSSObservationContainerProxy observations) : this(global::App.ElectronicBubble.NativeGnss.CSharp_new_PositioningObservationUpdateProxy(GNSSObservationContainerProxy.GetObservationContainerHandle(observations)), true) {
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
  }

  public GNSSObservationContainerProxy getObservations() {
    // The container is wrapped with ownership false, so disposing it never deletes the native
    // object it points to; each call makes a fresh wrapper around the pointer the native side
    // returns.
    GNSSObservationContainerProxy ret = new GNSSObservationContainerProxy(global::App.ElectronicBubble.NativeGnss.CSharp_PositioningObservationUpdateProxy_getObservations(swigCPtr), false);
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
