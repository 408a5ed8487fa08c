/*
 * Exposes the speed-based resolution settings of a native object: vertical speed and frequency
 * each have a getter, a setter and native-reported minimum and maximum. Every method calls the
 * native binding with this proxy's handle and then throws any error the native side left pending,
 * so a failed setter raises an exception only after the native call has returned. The base class
 * receives the upcast pointer and the ownership flag, which Dispose later uses to decide whether
 * to delete the native object.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.Scanning;

public class IResolutionSpeedProxy : IScanResolutionProxy {
  private HandleRef swigCPtr;

  internal static HandleRef SpeedHandleOf(IResolutionSpeedProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IResolutionSpeedProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IResolutionSpeed(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IResolutionSpeedProxy) {
      IResolutionSpeedProxy idbRef = (IResolutionSpeedProxy)obj;
      equal = (swigCPtr.Handle == idbRef.swigCPtr.Handle);
    } else {
      equal = false;
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

    /// <summary>
    /// Building the HandleRef with this keeps the proxy reachable for the length of each native
    /// call that uses it, so the finalizer cannot delete the native object while that call is
    /// running.
    /// </summary>
    internal IResolutionSpeedProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IResolutionSpeedProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public virtual double getVerticalSpeed() {
    double ret = NativeBindings.IResolutionSpeedProxy_getVerticalSpeed(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual void setVerticalSpeed(double speed) {
    // The speed is passed on as given; this wrapper does not check it against getVerticalSpeedMin
    // or getVerticalSpeedMax, so any range check is left to the native side and would come back
    // through the error state.
    NativeBindings.IResolutionSpeedProxy_setVerticalSpeed(swigCPtr, speed);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  public virtual double getVerticalSpeedMin() {
    double ret = NativeBindings.IResolutionSpeedProxy_getVerticalSpeedMin(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getVerticalSpeedMax() {
    double ret = NativeBindings.IResolutionSpeedProxy_getVerticalSpeedMax(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getFrequency() {
    double ret = NativeBindings.IResolutionSpeedProxy_getFrequency(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual void setFrequency(double frequency) {
    // As with the vertical speed, the frequency is not checked here against getFrequencyMin or
    // getFrequencyMax.
    NativeBindings.IResolutionSpeedProxy_setFrequency(swigCPtr, frequency);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  public virtual double getFrequencyMin() {
    double ret = NativeBindings.IResolutionSpeedProxy_getFrequencyMin(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getFrequencyMax() {
    double ret = NativeBindings.IResolutionSpeedProxy_getFrequencyMax(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

}

}
