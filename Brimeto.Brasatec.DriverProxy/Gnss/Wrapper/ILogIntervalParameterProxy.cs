/*
 * Exposes a native interval log parameter as a subclass of ILogParameterProxy. getInterval and
 * setInterval pass this class's own pointer to NativeGnss and rethrow any pending exception.
 * Dispose deletes through the interval-specific delete function while the inherited ownership flag
 * is set, then chains to base.Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ILogIntervalParameterProxy : ILogParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer returned by the upcast call, while this class keeps the original
  /// pointer. Each level calls native code with its own pointer.
  /// </summary>
  internal ILogIntervalParameterProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ILogIntervalParameterProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ILogIntervalParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogIntervalParameterProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // swigCMemOwn is inherited, so clearing it here is seen by the base Dispose that runs
      // afterwards.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeGnss.delete_ILogIntervalParameterProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ILogIntervalParameterProxy) 
      equal = (((ILogIntervalParameterProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getInterval() {
    double ret = NativeGnss.ILogIntervalParameterProxy_getInterval(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setInterval(double interval) {
    // The value is passed through unchecked. Any rejection shows up only as the pending exception
    // thrown on the next line.
    NativeGnss.ILogIntervalParameterProxy_setInterval(swigCPtr, interval);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
