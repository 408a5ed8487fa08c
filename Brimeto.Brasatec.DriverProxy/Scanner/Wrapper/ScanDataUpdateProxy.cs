/*
 * Wraps a native scan-data update object that pairs a point vector with a point format. It holds
 * the object's pointer and a flag saying whether this wrapper owns the object and must free it.
 * Each getter calls into NativeBindings and then rethrows any error left pending.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.Scanning;

public class ScanDataUpdateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ScanDataUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer.
  /// </summary>
  internal static HandleRef GetCPtr(ScanDataUpdateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScanDataUpdateProxy() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before deletion, so a repeated call or the later finalizer never frees
  /// the native object twice; a non-owning wrapper only drops the pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ScanDataUpdateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ScanDataUpdateProxy) {
      IntPtr cp = ((ScanDataUpdateProxy)obj).swigCPtr.Handle;
      equal = (cp.ToInt64() == swigCPtr.Handle.ToInt64());
    }

    return equal;
  }

  /// <summary>
  /// The hash is taken from the native address and keeps only the low 32 bits in the default
  /// unchecked context. Equal wrappers share one address, so they hash alike.
  /// </summary>
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public ScanDataUpdateProxy(I3DPointVector pointSet, PointFormatTypeProxy pointFormateType) : this(NativeBindings.new_ScanDataUpdateProxy(I3DPointVector.getCPtr(pointSet), (int)pointFormateType), true) {
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  public I3DPointVector getPointSet() {
    // The wrapper built here has ownership set to true, so disposing it deletes the native vector
    // it points to.
    I3DPointVector ret = new I3DPointVector(NativeBindings.ScanDataUpdateProxy_getPointSet(swigCPtr), true);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public PointFormatTypeProxy getPointFormatType() {
    PointFormatTypeProxy ret = (PointFormatTypeProxy)NativeBindings.ScanDataUpdateProxy_getPointFormatType(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

}

}
