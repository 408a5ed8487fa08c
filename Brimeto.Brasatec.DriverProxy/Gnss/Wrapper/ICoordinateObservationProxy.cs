/*
 * Wraps a native coordinate observation, with the IGNSSObservationProxy base holding an upcast
 * pointer to the same object. getCoordinates asks the native side for the coordinates and wraps
 * them in a CoordinatesProxy. Dispose frees this object only when owned, then delegates to the
 * base.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

public class ICoordinateObservationProxy : IGNSSObservationProxy {
  private HandleRef swigCPtr;

  internal ICoordinateObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ICoordinateObservation_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null proxy yields a zero handle rather than throwing.
  /// </summary>
  internal static HandleRef GetCoordinateHandle(ICoordinateObservationProxy obj) {
    if (obj != null) {
      return obj.swigCPtr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~ICoordinateObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ICoordinateObservation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal;
    if (obj is ICoordinateObservationProxy) {
      IntPtr otherHandle = ((ICoordinateObservationProxy)obj).swigCPtr.Handle;
      IntPtr thisHandle = swigCPtr.Handle;
      equal = otherHandle.ToInt64() == thisHandle.ToInt64();
    } else {
      equal = false;
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual CoordinatesProxy getCoordinates() {
    // The result is created as owning, so disposing or finalizing it deletes the native
    // coordinates; it is built before the pending-exception check and is dropped if that check
    // throws.
    CoordinatesProxy ret = new CoordinatesProxy(NativeGnss.getCoordinates(swigCPtr), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}
}
