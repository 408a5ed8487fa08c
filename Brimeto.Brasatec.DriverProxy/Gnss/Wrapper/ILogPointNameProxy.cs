/*
 * Wraps a native point-name log info object and exposes only reading its name. It derives from
 * ILogInfoProxy, which holds the upcast pointer, while this class keeps the subtype pointer for
 * its native calls and deletion.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ILogPointNameProxy : ILogInfoProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to the base and the raw pointer stays here, so each class calls native
  /// functions with its own pointer type.
  /// </summary>
  internal ILogPointNameProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ILogPointName_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetPointNameInfoCPtr(ILogPointNameProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogPointNameProxy() {
    Dispose();
  }

  /// <summary>
  /// Clearing swigCMemOwn before base.Dispose stops the base from deleting again after the subtype
  /// delete.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeGnss.delete_ILogPointName(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ILogPointNameProxy) {
      ILogPointNameProxy p = (ILogPointNameProxy)obj;
      equal = (p.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int) swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// There is no setter here; the name can only be read through this proxy.
  /// </summary>
  public virtual string getName() {
    string ret = NativeGnss.ILogPointName_getName(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
