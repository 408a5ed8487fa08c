/*
 * Wraps a native observation that reports a reference frame, a tectonic plate and an epoch. As
 * with the RMS observation proxy, the base class holds an upcast pointer while this class keeps
 * the original pointer for its own native calls. Disposal deletes the native object only when this
 * proxy owns it, then lets the base release its handle. Each getter rethrows any exception the
 * native call left pending.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;


public class IReferenceSystemObservationProxy : IGNSSObservationProxy {
  private HandleRef handleRef;

  internal IReferenceSystemObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_IReferenceSystemObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
	  handleRef = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetReferenceSystemHandle(IReferenceSystemObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.handleRef;
  }

  
  ~IReferenceSystemObservationProxy() {
    Dispose();
  }

   public override void Dispose() {
    lock(this) {
      if(handleRef.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_IReferenceSystemObservationProxy(handleRef);
        }
        handleRef = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IReferenceSystemObservationProxy)
      equal = (this.handleRef.Handle == ((IReferenceSystemObservationProxy)obj).handleRef.Handle);
    return equal;
  }

  public override int GetHashCode() {
    // Truncates the pointer value to 32 bits, so two equal proxies always share a hash code, while
    // distinct pointers may collide.
    return (int)handleRef.Handle.ToInt64();
  }

  public virtual ReferenceFrameProxy getReferenceFrame() {
    int ret = NativeGnss.CSharp_IReferenceSystemObservationProxy_getReferenceFrame(handleRef);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    // The native integer is cast straight to the enum; C# does not check the cast, so a value with
    // no named member passes through unchanged.
    return (ReferenceFrameProxy)ret;
  }

  public virtual TectonicPlateProxy getTectonicPlate() {
    int ret = NativeGnss.CSharp_IReferenceSystemObservationProxy_getTectonicPlate(handleRef);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return (TectonicPlateProxy)ret;
  }

  public virtual double getEpoch() {
    double ret = NativeGnss.CSharp_IReferenceSystemObservationProxy_getEpoch(handleRef);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
