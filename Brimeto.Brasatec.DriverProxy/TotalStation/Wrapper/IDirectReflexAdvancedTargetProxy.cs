/*
 * Wraps a native direct-reflex target with extra controls: a weak-signal flag, and a search range
 * with a settable minimum and maximum plus read-only lower and upper limits. It derives from
 * IDirectReflexTargetProxy and keeps its own native handle beside the upcast one held by the base.
 * Each getter and setter passes straight to NativeMethods, and afterwards any pending native
 * exception is taken and thrown.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class IDirectReflexAdvancedTargetProxy : IDirectReflexTargetProxy {
  private HandleRef swigCPtr;

  internal IDirectReflexAdvancedTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.CSharp_IDirectReflexAdvancedTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IDirectReflexAdvancedTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDirectReflexAdvancedTargetProxy() {
    Dispose();
  }

  /// <summary>
  /// Under the lock, the native object is deleted only if this proxy owns it. The ownership flag is
  /// cleared first, so a second Dispose, or the finalizer after an explicit Dispose, never deletes
  /// it twice. The handle is then zeroed, and the base releases its own handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.CSharp_delete_IDirectReflexAdvancedTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IDirectReflexAdvancedTargetProxy) {
      IDirectReflexAdvancedTargetProxy cObj = (IDirectReflexAdvancedTargetProxy)obj;
      equal = (swigCPtr.Handle.ToInt64() == cObj.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  /// <summary>
  /// The 64-bit address is cast to int, which in the default unchecked context keeps only its low
  /// 32 bits. For example, 0x1_0000_0010 hashes to 16, so distinct proxies can share a hash, while
  /// equal proxies always hash alike.
  /// </summary>
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual bool isUsingWeakSignal() {
    bool ret = NativeMethods.CSharp_IDirectReflexAdvancedTargetProxy_isUsingWeakSignal(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void useWeakSignal(bool weakSignal) {
    NativeMethods.CSharp_IDirectReflexAdvancedTargetProxy_useWeakSignal(swigCPtr, weakSignal);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual double getDRSearchRangeMinLimit() {
    double ret = NativeMethods.CSharp_IDirectReflexAdvancedTargetProxy_getDRSearchRangeMinLimit(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getDRSearchRangeMaxLimit() {
    double ret = NativeMethods.CSharp_IDirectReflexAdvancedTargetProxy_getDRSearchRangeMaxLimit(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getDRSearchRangeMin() {
    double ret = NativeMethods.CSharp_IDirectReflexAdvancedTargetProxy_getDRSearchRangeMin(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The value goes to the native object as given; no managed check compares it with
  /// getDRSearchRangeMinLimit or with the current maximum.
  /// </summary>
  public virtual void setDRSearchRangeMin(double rangeMin) {
    NativeMethods.CSharp_IDirectReflexAdvancedTargetProxy_setDRSearchRangeMin(swigCPtr, rangeMin);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual double getDRSearchRangeMax() {
    double ret = NativeMethods.CSharp_IDirectReflexAdvancedTargetProxy_getDRSearchRangeMax(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setDRSearchRangeMax(double rangeMax) {
    NativeMethods.CSharp_IDirectReflexAdvancedTargetProxy_setDRSearchRangeMax(swigCPtr, rangeMax);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

}

}
