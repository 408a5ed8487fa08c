/*
 * Wraps a native automatic calibration step as a subclass of ICalibrationStepProxy. The
 * constructor passes the upcast pointer to the base and keeps the derived pointer for its own
 * calls. Dispose releases the derived object, then calls base.Dispose. getCalibrationStepAutomatic
 * turns a general step into an automatic one through a native call.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {
 [SuppressMessage("Microsoft.Usage", "CA1806")]
 [SuppressMessage("Microsoft.Usage", "CA2209")]
 [SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes")]
public class ICalibrationStepAutomaticProxy : ICalibrationStepProxy {
  /// <summary>
  /// Derived pointer, kept apart from the base's pointer because the upcast may give a different
  /// address.
  /// </summary>
  HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer and the same ownership flag.
  /// </summary>
  public ICalibrationStepAutomaticProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ICalibrationStepAutomaticProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICalibrationStepAutomaticProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationStepAutomaticProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is inherited and is cleared here before base.Dispose runs.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ICalibrationStepAutomaticProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equals = false;
    // Compares derived pointers only, not base ones.
    if(obj is ICalibrationStepAutomaticProxy) {
      IntPtr otherPointer = ((ICalibrationStepAutomaticProxy)obj).swigCPtr.Handle;
      equals = (otherPointer.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equals;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual AutomaticActionProxy getAutomaticAction() {
    int ret = TorvaDorCommonPINVOKE.ICalibrationStepAutomaticProxy_getAutomaticAction(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    // The native int is cast straight to AutomaticActionProxy; the cast does not check the range.
    return (AutomaticActionProxy)ret;
  }

  public static ICalibrationStepAutomaticProxy getCalibrationStepAutomatic(ICalibrationStepProxy step) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ICalibrationStepAutomaticProxy_getCalibrationStepAutomatic(ICalibrationStepProxy.getCPtr(step));
    // A zero pointer yields null; otherwise the wrapper does not own the object, so disposing it
    // never deletes the native step.
    ICalibrationStepAutomaticProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationStepAutomaticProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
