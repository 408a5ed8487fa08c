namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native authentication interface (PIN and PUK).
/// </summary>
public class IBrasatecAuthenticationProxy : IBrasatecInterfaceProxy {
  /// <summary>
  /// This is the pointer to the derived native type. The base holds its own upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer and the ownership flag, and this class reads and clears
  /// that same flag.
  /// </summary>
  public IBrasatecAuthenticationProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IBrasatecAuthenticationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBrasatecAuthenticationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecAuthenticationProxy() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared after the derived delete, so base.Dispose finds it false and does not
  /// free the object a second time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IBrasatecAuthenticationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The result is null when the native side returns no authentication interface for iObj.
  /// Otherwise it does not own that interface.
  /// </summary>
  public static IBrasatecAuthenticationProxy getAuthentication(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IBrasatecAuthenticationProxy_getAuthentication(IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecAuthenticationProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecAuthenticationProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getAuthenticationPin() {
    // The native string comes back as returned, and a pending native error is thrown after the
    // call.
    string ret = TorvaDorCommonPINVOKE.IBrasatecAuthenticationProxy_getAuthenticationPin(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getAuthenticationPuk() {
    string ret = TorvaDorCommonPINVOKE.IBrasatecAuthenticationProxy_getAuthenticationPuk(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setAuthenticationPin(string pin) {
    TorvaDorCommonPINVOKE.IBrasatecAuthenticationProxy_setAuthenticationPin(swigCPtr, pin);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
