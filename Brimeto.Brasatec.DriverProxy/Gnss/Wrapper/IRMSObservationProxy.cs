/*
 * Wraps a native RMS observation so managed code can read its RMS value and release the native
 * object. The constructor gives the base observation proxy an upcast pointer and keeps the
 * original pointer here for its own native calls. Disposal deletes the native object only when
 * this proxy owns it, clears this handle, and then lets the base release its own handle.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;


public class IRMSObservationProxy : IGNSSObservationProxy {
  private HandleRef handleRef;

  internal IRMSObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_IRMSObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
	  handleRef = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetRmsHandle(IRMSObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.handleRef;
  }

  
  ~IRMSObservationProxy() {
    Dispose();
  }

   public override void Dispose() {
    lock(this) {
      if(handleRef.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_IRMSObservationProxy(handleRef);
        }
        handleRef = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IRMSObservationProxy)
      equal = (this.handleRef.Handle == ((IRMSObservationProxy)obj).handleRef.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)handleRef.Handle.ToInt64();
  }

  /// <summary>
  /// Reads the value natively, then rethrows any exception the native side recorded during the call
  /// before returning.
  /// </summary>
  public virtual double getRMS() {
    double ret = NativeGnss.CSharp_IRMSObservationProxy_getRMS(handleRef);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
