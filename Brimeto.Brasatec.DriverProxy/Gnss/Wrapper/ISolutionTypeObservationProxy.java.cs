/*
 * Wraps a native GNSS observation that reports a solution type. It adds one query,
 * getSolutionType, to the IGNSSObservationProxy base. The rest of the class manages the native
 * handle and its ownership-aware disposal.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ISolutionTypeObservationProxy : IGNSSObservationProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the upcast pointer, while this class keeps the original pointer for
  /// its own calls.
  /// </summary>
  internal ISolutionTypeObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_ISolutionTypeObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ISolutionTypeObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISolutionTypeObservationProxy() {    
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_ISolutionTypeObservationProxy(swigCPtr);
        }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISolutionTypeObservationProxy)
      equal = (swigCPtr.Handle == ((ISolutionTypeObservationProxy)obj).swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual SolutionTypeProxy getSolutionType() {
    // The native side reports the solution type as an int. Any exception it left pending is
    // rethrown before the cast to SolutionTypeProxy, which accepts values with no named member.
    int ret = NativeGnss.CSharp_ISolutionTypeObservationProxy_getSolutionType(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return (SolutionTypeProxy)ret;
  }

}

}
