/*
 * Wraps a native log entry that carries a log activity state. The state is exposed as
 * LogActivityStateProxy and read from NativeGnss on each call rather than cached.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ILogStateProxy : ILogInfoProxy {
  private HandleRef swigCPtr;

  internal ILogStateProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_ILogStateProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ILogStateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogStateProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_ILogStateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (obj == null)
      return false;

    if (!(obj is ILogStateProxy))
      return false;

    HandleRef p = ((ILogStateProxy)obj).swigCPtr;

    // Equality is by native address: two wrappers created separately around the same native object
    // compare equal, and any two disposed wrappers, whose handles are zero, also compare equal.
    return (swigCPtr.Handle.ToInt64()  == p.Handle.ToInt64());
  }

  public override int GetHashCode() {
    return ((int)swigCPtr.Handle.ToInt64());
  }

  public virtual LogActivityStateProxy getLogActivityState() {
    // The raw native result is cast to LogActivityStateProxy with no range check.
    LogActivityStateProxy ret = (LogActivityStateProxy)NativeGnss.CSharp_ILogStateProxy_getLogActivityState(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
