/*
 * Wraps a native correction-age observation, sharing the object with the IGNSSObservationProxy
 * base through an upcast pointer, and reads the age as a double. Only an owning proxy deletes the
 * native object, and it does so once, before the base cleanup runs.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

public class ICorrectionAgeObservationProxy : IGNSSObservationProxy {
  private HandleRef swigCPtr;

  internal ICorrectionAgeObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ICorrectionAgeObservation_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCorrectionAgeHandle(ICorrectionAgeObservationProxy obj) {
    if (obj != null) {
      return obj.swigCPtr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~ICorrectionAgeObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    // Locking on the instance serializes concurrent Dispose calls, so the ownership flag is
    // checked and cleared once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ICorrectionAgeObservation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal;
    // Matches only this type or its subclasses and compares the derived pointers, not the base
    // upcast ones.
    if (obj is ICorrectionAgeObservationProxy) {
      IntPtr otherHandle = ((ICorrectionAgeObservationProxy)obj).swigCPtr.Handle;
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

  public virtual double getAge() {
    double ret = NativeGnss.getCorrectionAge(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}
}
