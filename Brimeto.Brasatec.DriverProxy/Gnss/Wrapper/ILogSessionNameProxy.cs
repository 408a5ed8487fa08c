/*
 * Wraps a native session-name log info object and exposes reading its name. Like the point-name
 * info proxy, it passes an upcast pointer to ILogInfoProxy and keeps the subtype pointer for its
 * own calls, equality and deletion.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ILogSessionNameProxy : ILogInfoProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The ownership flag passes to the base, and the raw pointer is kept for the subtype calls.
  /// </summary>
  internal ILogSessionNameProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ILogSessionName_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetSessionNameCPtr(ILogSessionNameProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogSessionNameProxy() {
    Dispose();
  }

  /// <summary>
  /// The subtype delete runs first and the flag is cleared, so base.Dispose finds nothing to free.
  /// Calling it again only re-zeroes pointers.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeGnss.delete_ILogSessionName(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Two session-name proxies are equal when they wrap the same native address.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ILogSessionNameProxy) {
      ILogSessionNameProxy p = (ILogSessionNameProxy)obj;
      equal = (p.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int) swigCPtr.Handle.ToInt64();
  }

  public virtual string getName() {
    string ret = NativeGnss.ILogSessionName_getName(swigCPtr);
    // Rethrows any native error left pending after the read.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
