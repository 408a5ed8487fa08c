namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native target; the typed targets are reached by the static downcasts.
/// </summary>
public class ITargetProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Pass cMemoryOwn as true only when this proxy alone must delete the native object.
  /// </summary>
  public ITargetProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null proxy maps to a zero handle, so the static downcasts hand native code a null pointer
  /// instead of throwing.
  /// </summary>
  public static HandleRef getCPtr(ITargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITargetProxy() {
    Dispose();
  }

  /// <summary>
  /// Owner flag cleared before the delete and handle zeroed after it, so a second Dispose or a
  /// later finalizer does nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ITargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual TargetTypeProxy getTargetType() {
    // The native int is cast straight to the enum; a value with no named member is returned
    // unchanged.
    TargetTypeProxy ret = (TargetTypeProxy)NativeMethods.ITargetProxy_getTargetType(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Returns null when native code yields a zero pointer, for example when the target is of another
  /// kind. The result is wrapped non-owning, so disposing it never deletes the native object.
  /// </summary>
  public static IBrimeto360TargetProxy getBrimeto360Target(ITargetProxy target) {
    IntPtr cPtr = NativeMethods.ITargetProxy_getBrimeto360Target(ITargetProxy.getCPtr(target));
    // The wrapper is built before the pending-exception check; if native code raised, it is
    // dropped without freeing anything, since it owns nothing.
    IBrimeto360TargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrimeto360TargetProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static IBrimetoMultiTrackTargetProxy getBrimetoMultiTrackTarget(ITargetProxy target) {
    IntPtr cPtr = NativeMethods.ITargetProxy_getBrimetoMultiTrackTarget(ITargetProxy.getCPtr(target));
    IBrimetoMultiTrackTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrimetoMultiTrackTargetProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static IDirectReflexTargetProxy getDirectReflexTarget(ITargetProxy target) {
    IntPtr cPtr = NativeMethods.ITargetProxy_getDirectReflexTarget(ITargetProxy.getCPtr(target));
    IDirectReflexTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IDirectReflexTargetProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static IDirectReflexAdvancedTargetProxy getDirectReflexAdvancedTarget(ITargetProxy target) {
    IntPtr cPtr = NativeMethods.CSharp_ITargetProxy_getDirectReflexAdvancedTarget(ITargetProxy.getCPtr(target));
    IDirectReflexAdvancedTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IDirectReflexAdvancedTargetProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static IDirectReflexHighPowerLaserTargetProxy getDirectReflexHighPowerLaserTarget(ITargetProxy target) {
    IntPtr cPtr = NativeMethods.ITargetProxy_getDirectReflexHighPowerLaserTarget(ITargetProxy.getCPtr(target));
    IDirectReflexHighPowerLaserTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IDirectReflexHighPowerLaserTargetProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static IGreenHighPowerLaserTargetProxy getGreenHighPowerLaserTarget(ITargetProxy target) {
    IntPtr cPtr = NativeMethods.ITargetProxy_getGreenHighPowerLaserTarget(ITargetProxy.getCPtr(target));
    IGreenHighPowerLaserTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IGreenHighPowerLaserTargetProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static IPrismAdvancedTargetProxy getPrismAdvancedTarget(ITargetProxy target) {
    IntPtr cPtr = NativeMethods.ITargetProxy_getPrismAdvancedTarget(ITargetProxy.getCPtr(target));
    IPrismAdvancedTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IPrismAdvancedTargetProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
