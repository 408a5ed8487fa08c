/*
 * Wraps a native time observation as a subclass of the observation wrapper and adds one native
 * read of a time value. The constructor hands the upcast pointer to the base and keeps the
 * original for its own calls. Dispose deletes through this type's native destructor, then lets the
 * base clear its pointer.
 */
using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class ITimeObservationProxy : ITSObservationProxy {
  private HandleRef swigCPtr;

  internal ITimeObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.CSharp_ITimeObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativeHandle(ITimeObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITimeObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the shared ownership flag first stops base.Dispose from deleting the same
          // object again.
          swigCMemOwn = false;
          NativeMethods.CSharp_delete_ITimeObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    ITimeObservationProxy other = obj as ITimeObservationProxy;
    if (other == null)
      return false;

    return (this.swigCPtr.Handle.ToInt64() == ((ITimeObservationProxy)obj).swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode ()
  {
      return (int) swigCPtr.Handle.ToInt64();
  }

  public virtual double getTimeUtc() {
    double ret = NativeMethods.CSharp_ITimeObservationProxy_getTimeUtc(swigCPtr);
    // A pending native exception is thrown instead of returning the value.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
