/*
 * Wraps a native reticle object so managed code can read and set its brightness through
 * NativeMethods. Wrappers come from getBrasatecReticle, which converts a general interface proxy,
 * and they keep their native pointer in swigCPtr for every call. After each native call, any
 * exception the native side left pending is rethrown as a managed exception.
 */
using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class IBrasatecReticleProxy : IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer returned by the upcast call, while swigCPtr keeps cPtr itself. Each
  /// level therefore calls native code with its own view of the object.
  /// </summary>
  internal IBrasatecReticleProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.CSharp_IBrasatecReticleProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IBrasatecReticleProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecReticleProxy() {
    Dispose();
  }
  
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // swigCMemOwn is cleared first so that a repeat Dispose, including the one from the
          // finalizer, cannot delete the object twice.
          NativeMethods.CSharp_delete_IBrasatecReticleProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(System.Object obj) {
    bool equal = false;
    IBrasatecReticleProxy other = obj as IBrasatecReticleProxy;
    if (other != null)
      equal = other.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
    return equal;
  }

  public override int GetHashCode() {
      return (int) swigCPtr.Handle.ToInt64();
  }

  public virtual int getReticleBrightness() {
    int ret = NativeMethods.CSharp_IBrasatecReticleProxy_getReticleBrightness(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setReticleBrightness(int brightness) {
    NativeMethods.CSharp_IBrasatecReticleProxy_setReticleBrightness(swigCPtr, brightness);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public static IBrasatecReticleProxy getBrasatecReticle(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeMethods.CSharp_IBrasatecReticleProxy_getBrasatecReticle(IBrasatecInterfaceProxy.getCPtr(iObj));
    // With false, the wrapper never deletes the native object; Dispose only forgets the handle.
    IBrasatecReticleProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecReticleProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
