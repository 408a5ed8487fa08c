/*
 * Wraps a native servo focus object whose only operation, SetFocusDistance, passes a slope
 * distance to the native side. Wrappers come from getBrasatecServoFocus and do not own the native
 * object.
 */
using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class IBrasatecServoFocusProxy : IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to the base so inherited members work on the base view, while this
  /// class keeps cPtr for its own calls.
  /// </summary>
  internal IBrasatecServoFocusProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.CSharp_IBrasatecServoFocusProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IBrasatecServoFocusProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecServoFocusProxy() {
    Dispose();
  }
  
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.CSharp_delete_IBrasatecServoFocusProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(System.Object obj) {
    bool equal = false;
    IBrasatecServoFocusProxy other = obj as IBrasatecServoFocusProxy;
    // An argument of another type, or null, makes as return null and Equals return false.
    if (other != null)
      equal = other.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
    return equal;
  }

  public override int GetHashCode() {
      return (int) swigCPtr.Handle.ToInt64();
  }

  public virtual void SetFocusDistance(double slopeDistance) {
    NativeMethods.CSharp_IBrasatecServoFocusProxy_SetFocusDistance(swigCPtr, slopeDistance);
    // Any exception the native side recorded during the call is thrown here, after the call has
    // returned.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public static IBrasatecServoFocusProxy getBrasatecServoFocus(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeMethods.CSharp_IBrasatecServoFocusProxy_getBrasatecServoFocus(IBrasatecInterfaceProxy.getCPtr(iObj));
    // A zero pointer from native yields null rather than a wrapper around nothing.
    IBrasatecServoFocusProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecServoFocusProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
