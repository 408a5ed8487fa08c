/*
 * Exposes the slope-distance accuracy of a total-station observation held in native memory. The
 * constructor hands the upcast pointer to ITSObservationProxy and keeps the derived pointer for
 * its own calls. Dispose deletes the derived native object only while the ownership flag is set,
 * clears the flag and zeroes its handle, then calls the base Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class IDistanceAccuracyObservationProxy : ITSObservationProxy {
  private HandleRef swigCPtr;

  internal IDistanceAccuracyObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IDistanceAccuracyObservation_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetAccuracyHandleRef(IDistanceAccuracyObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDistanceAccuracyObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before base.Dispose runs, so the base sees this object as no
          // longer owned.
          swigCMemOwn = false;
          NativeMethods.delete_IDistanceAccuracyObservation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IDistanceAccuracyObservationProxy) {
      equal = (((IDistanceAccuracyObservationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
     // Truncates the handle to its low 32 bits, so handles that differ only above those bits share
     // a hash.
     return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getSlopeDistanceAccuracy() {
    double ret = NativeMethods.IDistanceAccuracyObservation_getSlopeDistanceAccuracy(swigCPtr);
    // Any error the native getter left pending is rethrown before its value is returned.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
