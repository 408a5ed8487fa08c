/*
 * Wraps a native sharpness parameter, reading its maximum value and reading or writing its
 * modifier. It uses the same pointer ownership, disposal and address-based equality as
 * ICaptureParameterProxy.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using ImagingProperties;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision;
public class ICaptureParameterSharpnessProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Public, so code outside this assembly can attach a wrapper to a raw pointer; with cMemoryOwn
  /// true, Dispose deletes the native object.
  /// </summary>
  public ICaptureParameterSharpnessProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterSharpnessProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterSharpnessProxy() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the native delete and the handle is zeroed, so repeated Dispose
  /// calls, the finalizer's included, delete at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ICaptureParameterSharpnessProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool ret = false;
    ICaptureParameterSharpnessProxy pParam = obj as ICaptureParameterSharpnessProxy;
    if (pParam == null) {
	ret = false;
    } else {
	long cpr1 = ICaptureParameterSharpnessProxy.getCPtr(this).Handle.ToInt64();
	long cpr2 = ICaptureParameterSharpnessProxy.getCPtr(pParam).Handle.ToInt64();
        ret = cpr1 == cpr2;
    }
    return ret;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }   

  /// <summary>
  /// Each accessor calls its native function and then throws any pending native error instead of
  /// returning the result.
  /// </summary>
  public virtual int getMaxSharpnessValue() {
    int ret = NativeMethods.ICaptureParameterSharpnessProxy_getMaxSharpnessValue(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual int getSharpnessModifier() {
    int ret = NativeMethods.ICaptureParameterSharpnessProxy_getSharpnessModifier(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is passed on without any check here; a native error raised by the call surfaces as
  /// an exception after it returns.
  /// </summary>
  public virtual void setSharpnessModifier(int sharpnessModifier) {
    NativeMethods.ICaptureParameterSharpnessProxy_setSharpnessModifier(swigCPtr, sharpnessModifier);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }


}

}
