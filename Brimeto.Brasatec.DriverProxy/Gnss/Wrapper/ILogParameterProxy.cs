/*
 * Wraps a native log parameter object behind a disposable .NET proxy that holds its pointer and an
 * ownership flag. Every instance call forwards the pointer to a NativeGnss function and then
 * rethrows any exception the native layer left pending. The static get…Parameter methods turn a
 * general parameter proxy into a specific subtype proxy that does not own the native object.
 * Subclasses keep their own pointer and clear the shared ownership flag before calling this
 * Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ILogParameterProxy : IDisposable {
  /// <summary>
  /// Wrapping the pointer in a HandleRef with this proxy as owner keeps the proxy reachable until
  /// each native call returns.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this proxy is responsible for deleting the native object. It is cleared before
  /// the delete, so a second Dispose or the finalizer does nothing.
  /// </summary>
  protected bool swigCMemOwn;

  internal ILogParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets the static downcast helpers accept a null proxy: null becomes a zero handle instead of a
  /// NullReferenceException.
  /// </summary>
  internal static HandleRef GetCPtr(ILogParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// A proxy that was never disposed is cleaned up here by the same Dispose path.
  /// </summary>
  ~ILogParameterProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when the pointer is non-zero and this proxy owns it. The
  /// pointer is zeroed either way, so later calls see no object.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeGnss.delete_ILogParameter(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality is by native address, so two proxies built separately around the same native object
  /// compare equal.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ILogParameterProxy) {
      ILogParameterProxy p = (ILogParameterProxy)obj;
      equal = (p.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  /// <summary>
  /// The cast keeps the low 32 bits of the address. Proxies that are equal share an address and
  /// therefore a hash.
  /// </summary>
  public override int GetHashCode() {
    return (int) swigCPtr.Handle.ToInt64();
  }

  public virtual LogParameterTypeProxy getLogParameterType() {
    // The native integer result is cast straight to the enum.
    LogParameterTypeProxy ret = (LogParameterTypeProxy)NativeGnss.ILogParameter_getLogParameterType(swigCPtr);
    // The pending-exception check comes after the native call, so an error raised natively
    // surfaces here as a managed exception.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Returns null when the native call yields a zero pointer. Otherwise the new proxy is built with
  /// ownership false, so disposing it never deletes the native object.
  /// </summary>
  public static ILogAntennaHeightParameterProxy getLogAntennaHeightParameter(ILogParameterProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogParameter_getLogAntennaHeightParameter(ILogParameterProxy.GetCPtr(iObj));
    ILogAntennaHeightParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogAntennaHeightParameterProxy(cPtr, false);
    // When an exception is pending, the proxy just built is discarded. Because it owns nothing,
    // its finalizer deletes nothing.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILogDurationParameterProxy getLogDurationParameter(ILogParameterProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogParameter_getLogDurationParameter(ILogParameterProxy.GetCPtr(iObj));
    ILogDurationParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogDurationParameterProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILogIntervalParameterProxy getLogIntervalParameter(ILogParameterProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogParameter_getLogIntervalParameter(ILogParameterProxy.GetCPtr(iObj));
    ILogIntervalParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogIntervalParameterProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILogPointCodeParameterProxy getLogPointCodeParameter(ILogParameterProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogParameter_getLogPointCodeParameter(ILogParameterProxy.GetCPtr(iObj));
    ILogPointCodeParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogPointCodeParameterProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILogPointNameParameterProxy getLogPointNameParameter(ILogParameterProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogParameter_getLogPointNameParameter(ILogParameterProxy.GetCPtr(iObj));
    ILogPointNameParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogPointNameParameterProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILogStartTimeParameterProxy getLogStartTimeParameter(ILogParameterProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogParameter_getLogStartTimeParameter(ILogParameterProxy.GetCPtr(iObj));
    ILogStartTimeParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogStartTimeParameterProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILogFastStaticTimeParameterProxy getLogFastStaticTimeParameter(ILogParameterProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogParameter_getLogFastStaticTimeParameter(ILogParameterProxy.GetCPtr(iObj));
    ILogFastStaticTimeParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogFastStaticTimeParameterProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Follows the same downcast pattern as the methods above, with a null result for a zero pointer
  /// and a non-owning proxy otherwise.
  /// </summary>
  public static ILogDiagnosticParameterProxy getLogDiagnosticParameter(ILogParameterProxy iObj) {
    IntPtr cPtr = NativeGnss.ILogParameter_getLogDiagnosticParameter(ILogParameterProxy.GetCPtr(iObj));
    ILogDiagnosticParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogDiagnosticParameterProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
