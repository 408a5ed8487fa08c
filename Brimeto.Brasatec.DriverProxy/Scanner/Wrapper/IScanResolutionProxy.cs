/*
 * Wraps a native scan-resolution object and forwards each call to NativeBindings, raising any
 * pending native error as an exception once the call returns. Only a wrapper that owns its native
 * memory deletes it. The static getters return non-owning views. Equality and hashing follow the
 * native pointer.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.Scanning;

public class IScanResolutionProxy : IDisposable {
  internal IScanResolutionProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef ToHandleRef(IScanResolutionProxy obj) {
    // A null wrapper maps to a zero handle, so the static getters can pass it on without a null
    // check.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IScanResolutionProxy() {
    Dispose();
  }

  /// <summary>
  /// At most one native delete runs. swigCMemOwn is cleared before the call and the handle is
  /// zeroed after it, so later calls, the finalizer included, find a zero handle and do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IScanResolutionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IScanResolutionProxy) {
      IScanResolutionProxy p = (IScanResolutionProxy)obj;
      // Two wrappers over the same native pointer are equal. After Dispose a handle is zero, so
      // disposed wrappers equal one another.
      equal = (swigCPtr.Handle == p.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    // Only the low 32 bits survive in the default unchecked context, so 0x100000010 hashes to 16.
    // Equal handles always give equal hashes.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual ResolutionTypeProxy getResolutionType() {
    int ret = NativeBindings.IScanResolutionProxy_getResolutionType(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    // The raw int is cast without checking that it names a defined ResolutionTypeProxy member.
    return (ResolutionTypeProxy)ret;
  }

  public virtual IScanResolutionProxy clone() {
    IntPtr cPtr = NativeBindings.IScanResolutionProxy_clone(swigCPtr);
    // The new wrapper owns the clone, so disposing it frees the native copy. A zero pointer yields
    // null.
    IScanResolutionProxy ret = (cPtr == IntPtr.Zero) ? null : new IScanResolutionProxy(cPtr, true);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public static IResolutionAngularProxy getResolutionAngular(IScanResolutionProxy iObj) {
    IntPtr cPtr = NativeBindings.IScanResolutionProxy_getResolutionAngular(IScanResolutionProxy.ToHandleRef(iObj));
    // The result is wrapped as non-owning, so disposing it never frees the native object, and a
    // zero pointer yields null. The getters below do the same.
    IResolutionAngularProxy ret = (cPtr == IntPtr.Zero) ? null : new IResolutionAngularProxy(cPtr, false);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public static IResolutionPresetProxy getResolutionPreset(IScanResolutionProxy iObj) {
    IntPtr cPtr = NativeBindings.IScanResolutionProxy_getResolutionPreset(IScanResolutionProxy.ToHandleRef(iObj));
    IResolutionPresetProxy ret = (cPtr == IntPtr.Zero) ? null : new IResolutionPresetProxy(cPtr, false);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public static IResolutionSpatialProxy getResolutionSpatial(IScanResolutionProxy iObj) {
    IntPtr cPtr = NativeBindings.IScanResolutionProxy_getResolutionSpatial(IScanResolutionProxy.ToHandleRef(iObj));
    IResolutionSpatialProxy ret = (cPtr == IntPtr.Zero) ? null : new IResolutionSpatialProxy(cPtr, false);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public static IResolutionTimeBasedProxy getResolutionTimeBased(IScanResolutionProxy iObj) {
    IntPtr cPtr = NativeBindings.IScanResolutionProxy_getResolutionTimeBased(IScanResolutionProxy.ToHandleRef(iObj));
    IResolutionTimeBasedProxy ret = (cPtr == IntPtr.Zero) ? null : new IResolutionTimeBasedProxy(cPtr, false);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public static IResolutionSpeedProxy getResolutionSpeed(IScanResolutionProxy iObj) {
    IntPtr cPtr = NativeBindings.IScanResolutionProxy_getResolutionSpeed(IScanResolutionProxy.ToHandleRef(iObj));
    IResolutionSpeedProxy ret = (cPtr == IntPtr.Zero) ? null : new IResolutionSpeedProxy(cPtr, false);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

}

}
