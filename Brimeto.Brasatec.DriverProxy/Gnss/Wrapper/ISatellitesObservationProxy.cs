/*
 * Wraps a native observation that reports a satellite count, layered on the IGNSSObservationProxy
 * wrapper. The base receives the pointer converted to the base type, while this class keeps the
 * derived pointer for its own native calls, equality and deletion.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ISatellitesObservationProxy : IGNSSObservationProxy {
  internal ISatellitesObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_ISatellitesObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ISatellitesObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISatellitesObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is inherited, so clearing it here means base.Dispose later runs with
        // ownership false, after the native object is gone.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_ISatellitesObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Compares the derived pointers, not the converted pointer the base holds.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISatellitesObservationProxy) {
      IntPtr otherCplusplus = ((ISatellitesObservationProxy)obj).swigCPtr.Handle;
      equal = (otherCplusplus.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  private HandleRef swigCPtr;

  public virtual int getNumberOfSatellites() {
    // Uses the derived pointer, and a pending native error is rethrown before the count is
    // returned.
    int ret = NativeGnss.CSharp_ISatellitesObservationProxy_getNumberOfSatellites(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
