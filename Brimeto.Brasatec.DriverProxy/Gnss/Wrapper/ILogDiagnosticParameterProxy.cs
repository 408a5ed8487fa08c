namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native diagnostic parameter of a data log session.
/// </summary>
public class ILogDiagnosticParameterProxy : ILogParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer; this class keeps the derived pointer for the accessors
  /// below.
  /// </summary>
  public ILogDiagnosticParameterProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ILogDiagnosticParameterProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ILogDiagnosticParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogDiagnosticParameterProxy() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before the native delete, so the base.Dispose call that follows
  /// frees nothing twice.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ILogDiagnosticParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Every accessor here rethrows a pending native exception right after its call, so a rejected
  /// value fails at that call and not at a later one.
  /// </summary>
  public virtual bool getCorrections() {
    bool ret = NativeGnss.ILogDiagnosticParameterProxy_getCorrections(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The value goes straight to the native object with no managed check.
  /// </summary>
  public virtual void setCorrections(bool corrections) {
    NativeGnss.ILogDiagnosticParameterProxy_setCorrections(swigCPtr, corrections);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual bool getDiagnostics() {
    bool ret = NativeGnss.ILogDiagnosticParameterProxy_getDiagnostics(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setDiagnostics(bool diagnostics) {
    NativeGnss.ILogDiagnosticParameterProxy_setDiagnostics(swigCPtr, diagnostics);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  /// <summary>
  /// The interval is passed through as a double without conversion. Any range rules are enforced
  /// only natively.
  /// </summary>
  public virtual double getPositionInterval() {
    double ret = NativeGnss.ILogDiagnosticParameterProxy_getPositionInterval(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setPositionInterval(double positionInterval) {
    NativeGnss.ILogDiagnosticParameterProxy_setPositionInterval(swigCPtr, positionInterval);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }
}

}
