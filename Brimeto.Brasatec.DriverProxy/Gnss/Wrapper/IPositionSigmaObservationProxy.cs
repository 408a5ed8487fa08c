/*
 * Wraps a native position-sigma observation as a specialisation of the GNSS observation wrapper.
 * It reads from native code the sigma values for north, east and height, the north-east
 * covariance, and the semi-major axis, semi-minor axis and orientation. The wrapper holds two
 * pointers: its own, and an upcast copy passed to the base. Each getter calls native code with its
 * own pointer and then rethrows any pending native error. Dispose releases its own pointer first
 * and then calls the base to release the upcast copy.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

public class IPositionSigmaObservationProxy :  IGNSSObservationProxy {
  /// <summary>
  /// Pointer of the derived type; it is separate from the base's pointer and zeroed by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership of this class's pointer only; the base keeps its own flag, and both are set from the
  /// same constructor argument.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base gets the pointer converted to the base type through the smart-pointer upcast; the
  /// base's ownership flag decides deletion of that copy, and this wrapper's own flag decides
  /// deletion of its pointer.
  /// </summary>
  internal IPositionSigmaObservationProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_IPositionSigmaObservationProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativeHandle(IPositionSigmaObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPositionSigmaObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwnDerived) {
          // Cleared before the delete, so a second Dispose, including one from the finalizer, does
          // not delete again.
          swigCMemOwnDerived = false;
          NativeGnss.CSharp_delete_IPositionSigmaObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      // Runs whether or not this pointer was owned, so the base's upcast pointer is still released
      // under its own flag.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    IPositionSigmaObservationProxy p = obj as IPositionSigmaObservationProxy;
    if(p != null)
    {
      // Compares this class's pointer, not the base's, and only against instances of this type; an
      // object of any other type is unequal.
      equal = (swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // Low 32 bits of the same pointer that Equals compares, so equal wrappers hash equally.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getSigmaNorth() {
    double ret = NativeGnss.CSharp_IPositionSigmaObservationProxy_getSigmaNorth(swigCPtr);
    // Every getter follows this order: native call, then pending-error check, then return; a value
    // returned together with a pending error is discarded.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getSigmaEast() {
    double ret = NativeGnss.CSharp_IPositionSigmaObservationProxy_getSigmaEast(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getSigmaHeight() {
    double ret = NativeGnss.CSharp_IPositionSigmaObservationProxy_getSigmaHeight(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getCovarianceNE() {
    double ret = NativeGnss.CSharp_IPositionSigmaObservationProxy_getCovarianceNE(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getSemiMajorAxis() {
    // Axes and orientation come from separate native calls, so each reflects the native object's
    // state at the time of its own call.
    double ret = NativeGnss.CSharp_IPositionSigmaObservationProxy_getSemiMajorAxis(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getSemiMinorAxis() {
    double ret = NativeGnss.CSharp_IPositionSigmaObservationProxy_getSemiMinorAxis(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getOrientation() {
    double ret = NativeGnss.CSharp_IPositionSigmaObservationProxy_getOrientation(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
