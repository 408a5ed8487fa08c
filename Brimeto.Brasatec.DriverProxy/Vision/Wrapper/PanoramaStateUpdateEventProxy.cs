/*
 * Wraps a native panorama state update event that carries a single state value. Constructing it
 * from a PanoramaStateProxy creates a native event that this wrapper owns, while the pointer
 * constructor wraps an existing event and owns it only if told to. Equality and hashing follow the
 * native pointer, and each native call is followed by a check that rethrows any pending native
 * error.
 */
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class PanoramaStateUpdateEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public PanoramaStateUpdateEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PanoramaStateUpdateEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PanoramaStateUpdateEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native event, and clearing the flag first makes
        // repeated disposal harmless.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_PanoramaStateUpdateEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Two wrappers over the same native event are equal; two disposed wrappers both hold a zero
  /// handle and so are also equal.
  /// </summary>
  public override bool Equals(object obj) {
    PanoramaStateUpdateEventProxy rhs = obj as PanoramaStateUpdateEventProxy;
    if (rhs != null && (rhs.swigCPtr.Handle.ToInt64()==swigCPtr.Handle.ToInt64())) return true;
    return false;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The enum is passed to native code as its underlying int value.
  /// </summary>
  public PanoramaStateUpdateEventProxy(PanoramaStateProxy panoramaState) : this(NativeMethods.new_PanoramaStateUpdateEvent((int)panoramaState), true) {
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

  public PanoramaStateProxy getState() {
    // The native int is cast straight back to the enum, and C# accepts values that match no
    // declared member without raising an error.
    PanoramaStateProxy ret = (PanoramaStateProxy)NativeMethods.PanoramaStateUpdateEvent_getState(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

}
}
