/*
 * Wraps a native precision observation, another specialisation of the GNSS observation wrapper,
 * and reads its vertical and horizontal precision from native code. It keeps its own pointer and
 * ownership flag while the base holds an upcast copy; Dispose releases this class's pointer before
 * calling the base.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

public class IPrecisionObservationProxy :  IGNSSObservationProxy {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The pointer is upcast for the base; the base and this class each keep their own ownership
  /// flag for dispose.
  /// </summary>
  internal IPrecisionObservationProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_IPrecisionObservationProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativeHandle(IPrecisionObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPrecisionObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwnDerived) {
          // Cleared before the delete, so repeated Dispose calls delete at most once.
          swigCMemOwnDerived = false;
          NativeGnss.CSharp_delete_IPrecisionObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      // Called even when this pointer was not owned, so the base still clears its own copy.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    IPrecisionObservationProxy p = obj as IPrecisionObservationProxy;
    if(p != null)
    {
      // Only another IPrecisionObservationProxy can compare equal, and only by pointer value.
      equal = (swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getVerticalPrecision() {
    double ret = NativeGnss.CSharp_IPrecisionObservationProxy_getVerticalPrecision(swigCPtr);
    // A native error recorded during the call is thrown here instead of the value being returned.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getHorizontalPrecision() {
    double ret = NativeGnss.CSharp_IPrecisionObservationProxy_getHorizontalPrecision(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
