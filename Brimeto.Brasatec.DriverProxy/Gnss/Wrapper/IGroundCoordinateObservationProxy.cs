/*
 * Wraps a native ground coordinate observation without adding accessors of its own. It keeps its
 * own pointer and supplies the lifetime and identity handling that the coordinate base expects.
 * Disposal deletes the native object only if this proxy owns it, clears the pointer, then calls
 * the base Dispose.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
public class IGroundCoordinateObservationProxy : ICoordinateObservationProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer, while this class stores the original pointer for its own
  /// delete call.
  /// </summary>
  internal IGroundCoordinateObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_IGroundCoordinateObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetGroundCoordinateObservationHandle(IGroundCoordinateObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGroundCoordinateObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_IGroundCoordinateObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    // Two proxies are equal when they wrap the same native pointer, regardless of which managed
    // instance holds it.
    return (obj is IGroundCoordinateObservationProxy) && ((IGroundCoordinateObservationProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
}

}
