/*
 * Wraps a native ground precision observation that has no accessors of its own. It holds its own
 * pointer and handles ownership and identity for the precision base. The native object is deleted
 * only when this proxy owns it. Ownership is cleared first so that a later Dispose or the
 * finalizer does not delete it twice.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
public class IGroundPrecisionObservationProxy : IPrecisionObservationProxy {
  private HandleRef swigCPtr;

  internal IGroundPrecisionObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_IGroundPrecisionObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetGroundPrecisionObservationHandle(IGroundPrecisionObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGroundPrecisionObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_IGroundPrecisionObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Finalization is suppressed once disposal has run, and the base still releases its own
      // part.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    return (obj is IGroundPrecisionObservationProxy) && ((IGroundPrecisionObservationProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
}

}
