/*
 * Wraps a native exception object behind a HandleRef, so managed code can create one from a
 * message and an error code (optionally with an operation description), copy it, and read its
 * text, code and description. Each call goes through TorvaDorCommonPINVOKE and then checks the
 * pending-exception flag, rethrowing any error the native side recorded. The native object is
 * released in Dispose or the finalizer only when this wrapper owns it. Equality is based on the
 * native address rather than on the managed reference.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Common;

namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

public class BrasatecExceptionProxy : IDisposable {
  /// <summary>
  /// Native address of the wrapped object; HandleRef keeps this wrapper reachable for the length of
  /// each native call that receives it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; a wrapper built with false leaves that
  /// memory alone on Dispose.
  /// </summary>
  protected bool swigCMemOwn;
  
  public BrasatecExceptionProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a zero handle instead of throwing, and that zero handle is what the
  /// copy constructor forwards when given null.
  /// </summary>
  public static HandleRef getCPtr(BrasatecExceptionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BrasatecExceptionProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // Clearing the ownership flag before deleting and zeroing the handle afterwards means a second
    // Dispose call skips the native delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_BrasatecExceptionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so any explicit Dispose removes this object
      // from finalization.
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is BrasatecExceptionProxy) {
      // Two wrappers are equal when they hold the same native address, for example an owning and a
      // non-owning wrapper of one object; two disposed wrappers both hold zero and compare equal.
      equal = (BrasatecExceptionProxy.getCPtr((BrasatecExceptionProxy)obj).Handle.ToInt64() == BrasatecExceptionProxy.getCPtr(this).Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // The 64-bit address is narrowed to int; equal addresses still give equal hashes, which keeps
    // this consistent with Equals.
    return (int)BrasatecExceptionProxy.getCPtr(this).Handle.ToInt64();
  }

  public BrasatecExceptionProxy(string message, int errorCode) : this(TorvaDorCommonPINVOKE.new_BrasatecExceptionProxy__SWIG_0(message, errorCode), true) {
    // Native construction reports failure through the pending-exception slot, so the check must
    // run before the new wrapper is used.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public BrasatecExceptionProxy(string operationDescription, string message, int errorCode) : this(TorvaDorCommonPINVOKE.new_BrasatecExceptionProxy__SWIG_1(operationDescription, message, errorCode), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public BrasatecExceptionProxy(BrasatecExceptionProxy copyMe) : this(TorvaDorCommonPINVOKE.new_BrasatecExceptionProxy__SWIG_2(BrasatecExceptionProxy.getCPtr(copyMe)), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string what() {
    string ret = TorvaDorCommonPINVOKE.BrasatecExceptionProxy_what(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getErrorCode() {
    int ret = TorvaDorCommonPINVOKE.BrasatecExceptionProxy_getErrorCode(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getOperationDescirption() {
    string ret = TorvaDorCommonPINVOKE.BrasatecExceptionProxy_getOperationDescirption(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
