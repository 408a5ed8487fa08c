/*
 * Extends the dilution-of-precision observation wrapper with getTDOP and getGDOP, each reading a
 * double from the native object through this class's own pointer. The base receives an upcast
 * pointer to the same native object, so both levels address one object. Ownership and disposal
 * follow the same pattern as the other wrappers, with the derived delete call running before
 * base.Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class IExtendedDilutionOfPrecisionObservationProxy : IDilutionOfPrecisionObservationProxy {
  private HandleRef swigCPtr;

  internal IExtendedDilutionOfPrecisionObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IExtendedDilutionOfPrecisionObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IExtendedDilutionOfPrecisionObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IExtendedDilutionOfPrecisionObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the inherited flag first means base.Dispose, called below, sees it as already
        // false.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_IExtendedDilutionOfPrecisionObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IExtendedDilutionOfPrecisionObservationProxy) {
      HandleRef tmp = ((IExtendedDilutionOfPrecisionObservationProxy)obj).swigCPtr;
      equal = (tmp.Handle == swigCPtr.Handle);
    } else {
      equal = false;
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getTDOP() {
    double ret = NativeGnss.IExtendedDilutionOfPrecisionObservationProxy_getTDOP(swigCPtr);
    // The value is returned only after the pending-exception check, so a native failure surfaces
    // as a managed throw instead of a value.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getGDOP() {
    double ret = NativeGnss.IExtendedDilutionOfPrecisionObservationProxy_getGDOP(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
