/*
 * Wraps a native GNSS observation that reports a ratio value at initialization, derived from the
 * GNSS observation proxy. It holds the native pointer, deletes the object on Dispose when owned,
 * and compares wrappers by address. getRatio calls through to native code and turns any error
 * raised there into a managed exception before returning.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
public class IRatioAtInitializationObservationProxy : IGNSSObservationProxy {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal IRatioAtInitializationObservationProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IRatioAtInitializationObservationProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IRatioAtInitializationObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRatioAtInitializationObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this)
    {
      if(swigCPtr.Handle != global::System.IntPtr.Zero)
      {
        if(swigCMemOwnDerived)
        {
          // The flag is cleared first, so a finalizer running after an explicit Dispose finds
          // nothing left to delete.
          swigCMemOwnDerived = false;
          NativeGnss.delete_IRatioAtInitializationObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (ReferenceEquals(this, obj))
      return true;
    IRatioAtInitializationObservationProxy that = obj as IRatioAtInitializationObservationProxy;
    if (that == null || !(that is IRatioAtInitializationObservationProxy))
      return false;
    // Equality rests on the native address, not on the ratio value, so two wrappers with equal
    // ratios but different objects are unequal.
    return (swigCPtr.Handle.ToInt64() == that.swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getRatio() {
    double ret = NativeGnss.IRatioAtInitializationObservationProxy_getRatio(swigCPtr);
    // Native code records a failure instead of throwing across the boundary; this check rethrows
    // it here, so no ratio is returned from a failed call.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
