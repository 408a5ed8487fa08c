/*
 * Wraps a native interval log-info object as an ILogInfoProxy, which is the type that
 * ILogInfoProxy.getLogInterval returns. getInterval reads the value through this class's own
 * pointer. Dispose deletes through the interval-specific function and then chains to the base.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ILogIntervalProxy : ILogInfoProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base stores the upcast pointer and this class stores the original one, so base methods and
  /// this class's methods each pass their own pointer.
  /// </summary>
  internal ILogIntervalProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ILogIntervalProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ILogIntervalProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogIntervalProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeGnss.delete_ILogIntervalProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      // The flag was already cleared above, so the base skips its own delete and only zeroes its
      // handle. The native object is deleted once.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // Only the interval pointers are compared. A plain ILogInfoProxy fails the type check here
    // even if it wraps the same native object.
    if (obj is ILogIntervalProxy) 
      equal = (((ILogIntervalProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getInterval() {
    double ret = NativeGnss.ILogIntervalProxy_getInterval(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
