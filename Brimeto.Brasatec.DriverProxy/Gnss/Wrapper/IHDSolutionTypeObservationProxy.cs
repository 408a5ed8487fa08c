/*
 * Wraps a native observation that reports an HD solution type and converts the native integer
 * result into HDSolutionTypeProxy. Lifetime follows the shared pattern: the proxy deletes the
 * native object only when it owns it, clears its pointer and then disposes the base.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
public class IHDSolutionTypeObservationProxy : IGNSSObservationProxy {
  private HandleRef swigCPtr;

  internal IHDSolutionTypeObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_IHDSolutionTypeObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHdSolutionTypeObservationHandle(IHDSolutionTypeObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IHDSolutionTypeObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_IHDSolutionTypeObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    return (obj is IHDSolutionTypeObservationProxy) && ((IHDSolutionTypeObservationProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual HDSolutionTypeProxy getHDSolutionType() {
    // The native call returns a plain int. The cast on return maps it to the enum without checking
    // that the value is a defined member, so an unknown code comes back as an unnamed enum value.
    int ret = NativeGnss.CSharp_IHDSolutionTypeObservationProxy_getHDSolutionType(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return (HDSolutionTypeProxy)ret;
  }
}

}
