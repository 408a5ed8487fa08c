/*
 * Wraps a native calibration container so managed callers can read and replace its step list,
 * register step-change listeners, create and query parameters and requirements, and run a
 * calibration that blocks until the native call returns. Every method passes the wrapped handle to
 * one TorvaDorCommonPINVOKE entry and then throws any exception the native side left pending, so
 * native errors surface as managed exceptions after the call. Returned native objects come back
 * either owned by their new wrapper, which frees them on Dispose, or unowned, as requirements do.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ICalibrationContainerProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object; Dispose reads it and
  /// clears it.
  /// </summary>
  protected bool swigCMemOwn;

  public ICalibrationContainerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef ties the pointer to this wrapper, so the garbage collector cannot finalize the
    // wrapper while a native call is using the handle.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, which lets methods pass an absent argument as a null
  /// native pointer.
  /// </summary>
  public static HandleRef getCPtr(ICalibrationContainerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationContainerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock stops an explicit Dispose and the finalizer from running the release at the same
    // time.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ICalibrationContainerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
      ICalibrationContainerProxy cp = obj as ICalibrationContainerProxy;
      if (cp == null){
        return false;
    }
    // Equality is by native address, so two distinct managed wrappers around the same native
    // container compare equal.
    return swigCPtr.Handle.ToInt64() == cp.swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    // Only the low 32 bits of the address are kept: 0x100000010 and 0x10 both hash to 16. Wrappers
    // that compare equal still always hash alike.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual ICalibrationStepVector getSteps() {
    // The vector wrapper is created with ownership, so disposing it frees the native vector. If an
    // exception is pending, the new wrapper is left for its finalizer to release.
    ICalibrationStepVector ret = new ICalibrationStepVector(TorvaDorCommonPINVOKE.ICalibrationContainerProxy_getSteps(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setSteps(ICalibrationStepVector steps) {
    TorvaDorCommonPINVOKE.ICalibrationContainerProxy_setSteps(swigCPtr, ICalibrationStepVector.getCPtr(steps));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void addCalibrationStepChangedListener(ICalibrationStepChangedListenerProxy listener) {
    TorvaDorCommonPINVOKE.ICalibrationContainerProxy_addCalibrationStepChangedListener(swigCPtr, ICalibrationStepChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeCalibrationStepChangedListener(ICalibrationStepChangedListenerProxy listener) {
    TorvaDorCommonPINVOKE.ICalibrationContainerProxy_removeCalibrationStepChangedListener(swigCPtr, ICalibrationStepChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual CalibrationTypeProxy getType() {
    int ret = TorvaDorCommonPINVOKE.ICalibrationContainerProxy_getType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return (CalibrationTypeProxy)ret;
  }

  public virtual void runCalibrationBlocking(ICalibrationParameterVector parameters) {
    TorvaDorCommonPINVOKE.ICalibrationContainerProxy_runCalibrationBlocking(swigCPtr, ICalibrationParameterVector.getCPtr(parameters));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onCalibrationStepChanged(ICalibrationStepProxy step) {
    TorvaDorCommonPINVOKE.ICalibrationContainerProxy_onCalibrationStepChanged(swigCPtr, ICalibrationStepProxy.getCPtr(step));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ICalibrationParameterProxy createParameter(CalibrationParameterTypeProxy parameterType) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ICalibrationContainerProxy_createParameter(swigCPtr, (int)parameterType);
    // A zero pointer yields null instead of a wrapper. A non-null result is owned and should be
    // disposed to free the native parameter.
    ICalibrationParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationParameterProxy(cPtr, true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CalibrationParameterTypeVector listSupportedCalibrationParameterTypes() {
    CalibrationParameterTypeVector ret = new CalibrationParameterTypeVector(TorvaDorCommonPINVOKE.ICalibrationContainerProxy_listSupportedCalibrationParameterTypes(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isSupported(CalibrationParameterTypeProxy type) {
    bool ret = TorvaDorCommonPINVOKE.ICalibrationContainerProxy_isSupported(swigCPtr, (int)type);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ICalibrationRequirementProxy getCalibrationRequirement(CalibrationRequirementTypeProxy type) {
    // Unlike the other getters, this wrapper is not owned and has no zero check. Disposing it
    // frees nothing, and a zero pointer still produces a wrapper.
    ICalibrationRequirementProxy ret = new ICalibrationRequirementProxy(TorvaDorCommonPINVOKE.ICalibrationContainerProxy_getCalibrationRequirement(swigCPtr, (int)type), false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CalibrationRequirementTypeVector listSupportedCalibrationRequirementTypes() {
    CalibrationRequirementTypeVector ret = new CalibrationRequirementTypeVector(TorvaDorCommonPINVOKE.ICalibrationContainerProxy_listSupportedCalibrationRequirementTypes(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
