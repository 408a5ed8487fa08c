/*
 * Wraps a native log-file-info object for managed code and exposes its receiver file information.
 * The base proxy is built from the same native object, and Dispose releases this object's native
 * part before the base's. Native errors are passed back through a pending-exception flag that is
 * checked after the call.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

/// <summary>
/// This file information class is used for the file download feature
/// </summary>
public class ILogFileInfoProxy : ILogInfoProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the address returned by the upcast call, while this class keeps the raw address
  /// for its own native calls.
  /// </summary>
  internal ILogFileInfoProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ILogFileInfoProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ILogFileInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogFileInfoProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing ownership and zeroing the handle make a later Dispose, such as the
          // finalizer's, skip the delete.
          swigCMemOwn = false;
          NativeGnss.delete_ILogFileInfoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
      bool equal = false;
      if (obj is ILogFileInfoProxy)
        equal = (swigCPtr.Handle.ToInt64() == ((ILogFileInfoProxy)obj).swigCPtr.Handle.ToInt64());
      return equal;
  }

  public override int GetHashCode() {
    // Equality and hash both come from the native address, so two wrappers of one native object
    // compare equal.
    return (int)swigCPtr.Handle.ToInt64();
  }


/// <summary>
/// Get the receiver file information associated with this log
/// </summary>
/// <returns>The receiver file information</returns>
  public virtual ReceiverFileInfoProxy getReceiverFileInfo() {
    // The wrapper takes ownership, so disposing it frees the native result.
    ReceiverFileInfoProxy ret = new ReceiverFileInfoProxy(NativeGnss.ILogFileInfoProxy_getReceiverFileInfo(swigCPtr), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
