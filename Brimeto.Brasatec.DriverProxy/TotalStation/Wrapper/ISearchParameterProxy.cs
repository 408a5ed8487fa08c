namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native search parameter; the typed parameters are reached by the static downcasts.
/// </summary>
public class ISearchParameterProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn true, Dispose deletes the native parameter. The downcast results below are
  /// created with false and never delete it.
  /// </summary>
  public ISearchParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null parameter gives a zero handle, so the static downcasts accept null without throwing
  /// here.
  /// </summary>
  public static HandleRef GetHandle(ISearchParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISearchParameterProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ISearchParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Returns null when the native call yields a zero pointer. The result does not own the native
  /// object, so it must not be used after the owner deletes it.
  /// </summary>
  public static ISearchParameterAbsoluteAnglesProxy getSearchParameterAbsoluteAngles(ISearchParameterProxy parameter) {
    IntPtr cPtr = NativeMethods.ISearchParameterProxy_getSearchParameterAbsoluteAngles(ISearchParameterProxy.GetHandle(parameter));
    // The wrapper is built before the exception check. If an exception is pending, the wrapper is
    // dropped, and its finalizer deletes nothing because it does not own the object.
    ISearchParameterAbsoluteAnglesProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterAbsoluteAnglesProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Same contract as the other downcasts: null on a zero pointer, and a non-owning wrapper
  /// otherwise.
  /// </summary>
  public static ISearchParameterHorizontalAngleProxy getSearchParameterHorizontalAngle(ISearchParameterProxy parameter) {
    IntPtr cPtr = NativeMethods.ISearchParameterProxy_getSearchParameterHorizontalAngle(ISearchParameterProxy.GetHandle(parameter));
    ISearchParameterHorizontalAngleProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterHorizontalAngleProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static ISearchParameterModeProxy getSearchParameterMode(ISearchParameterProxy parameter) {
    IntPtr cPtr = NativeMethods.ISearchParameterProxy_getSearchParameterMode(ISearchParameterProxy.GetHandle(parameter));
    ISearchParameterModeProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterModeProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Same contract as the other downcasts: null on a zero pointer, and a non-owning result
  /// otherwise.
  /// </summary>
  public static ISearchParameterRelativeAnglesProxy getSearchParameterRelativeAngles(ISearchParameterProxy parameter) {
    IntPtr cPtr = NativeMethods.ISearchParameterProxy_getSearchParameterRelativeAngles(ISearchParameterProxy.GetHandle(parameter));
    ISearchParameterRelativeAnglesProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterRelativeAnglesProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
