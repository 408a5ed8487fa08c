/*
 * Exposes a native time-based resolution setting whose time limit is an integer, with
 * native-reported lower and upper bounds. Each accessor calls the native binding with this proxy's
 * handle and then throws any pending native error. Equality and hashing follow the wrapped native
 * address, and disposal frees the native object only when this proxy owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.Scanning;

public class IResolutionTimeBasedProxy : IScanResolutionProxy {
  private HandleRef swigCPtr;

  internal static HandleRef TimeBasedHandleOf(IResolutionTimeBasedProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IResolutionTimeBasedProxy() {
    Dispose();
  }

  public override void Dispose() {
    // The lock stops two Dispose calls on different threads from both seeing a nonzero handle and
    // deleting the native object twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IResolutionTimeBased(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Finalizer suppression and base.Dispose run even when the handle was already zero, so
      // repeat calls still reach the base class.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IResolutionTimeBasedProxy) {
      IResolutionTimeBasedProxy idbRef = (IResolutionTimeBasedProxy)obj;
      equal = (swigCPtr.Handle == idbRef.swigCPtr.Handle);
    } else {
      equal = false;
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

    internal IResolutionTimeBasedProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IResolutionTimeBasedProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public virtual int getTimeLimit() {
    int ret = NativeBindings.IResolutionTimeBasedProxy_getTimeLimit(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual void setTimeLimit(int timeLimit) {
    // The integer is passed straight to native code, and no check against getTimeLimitMin or
    // getTimeLimitMax happens in this wrapper.
    NativeBindings.IResolutionTimeBasedProxy_setTimeLimit(swigCPtr, timeLimit);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  public virtual int getTimeLimitMin() {
    int ret = NativeBindings.IResolutionTimeBasedProxy_getTimeLimitMin(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual int getTimeLimitMax() {
    int ret = NativeBindings.IResolutionTimeBasedProxy_getTimeLimitMax(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

}

}
