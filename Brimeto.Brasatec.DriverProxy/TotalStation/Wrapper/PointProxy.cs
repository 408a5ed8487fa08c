/*
 * Wraps a native point with integer X and Y coordinates, holding its pointer in a HandleRef
 * together with a flag for whether this wrapper owns the native memory. Both public constructors
 * create a native point and take ownership; the internal one adopts an existing pointer. X and Y
 * read and write the native object directly with no managed copy, so every access crosses into
 * native code and is followed by a pending-exception check.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class PointProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set only when this wrapper allocated or was handed the native point; Dispose deletes the
  /// native point only while the flag is set.
  /// </summary>
  protected bool swigCMemOwn;

  internal PointProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(PointProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PointProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the point is already released, so repeated Dispose calls and the later
      // finalizer do nothing here.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.CSharp_delete_PointProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    if (obj == null)
      return false;

    PointProxy pointproxy = obj as PointProxy;
    if (pointproxy == null)
      return false;

    // Two proxies are equal only when they wrap the same native address, not when their
    // coordinates match.
    return ((long)this.swigCPtr.Handle == (long)pointproxy.swigCPtr.Handle);
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Unlike the (x, y) overload, this one leaves the starting coordinates to the native
  /// constructor.
  /// </summary>
  public PointProxy() : this(NativeMethods.CSharp_new_PointProxy(), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public PointProxy(int x, int y) : this(NativeMethods.CSharp_new_PointProxy(x, y), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public int X {
    set {
      // The value goes straight into the native point; other proxies wrapping the same address see
      // the change at once.
      NativeMethods.CSharp_PointProxy_X_set(swigCPtr, value);
      if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    } 
    get {
      int ret = NativeMethods.CSharp_PointProxy_X_get(swigCPtr);
      if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
      return ret;
    } 
  }

  public int Y {
    set {
      NativeMethods.CSharp_PointProxy_Y_set(swigCPtr, value);
      if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    } 
    get {
      int ret = NativeMethods.CSharp_PointProxy_Y_get(swigCPtr);
      if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
      return ret;
    } 
  }

}

}
