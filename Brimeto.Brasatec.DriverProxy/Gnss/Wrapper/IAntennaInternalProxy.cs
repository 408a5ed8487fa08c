/*
 * Wraps a native antenna-internal object, keeping its own pointer while the IAntennaProxy base
 * holds an upcast pointer to the same object. Dispose frees the native object only when this
 * wrapper owns it, then runs the base cleanup. getAntennaInternal turns an antenna proxy into a
 * non-owning internal view.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

public class IAntennaInternalProxy : IAntennaProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer, while this class keeps the original one for calls on the
  /// internal interface.
  /// </summary>
  internal IAntennaInternalProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IAntennaInternal_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetInternalHandle(IAntennaInternalProxy obj) {
    if (obj != null) {
      return obj.swigCPtr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~IAntennaInternalProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_IAntennaInternal(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // swigCMemOwn is already false here, so the base skips its own delete and the native object
      // is freed once.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal;
    if (obj is IAntennaInternalProxy) {
      IntPtr otherHandle = ((IAntennaInternalProxy)obj).swigCPtr.Handle;
      IntPtr thisHandle = swigCPtr.Handle;
      equal = otherHandle.ToInt64() == thisHandle.ToInt64();
    } else {
      equal = false;
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public static IAntennaInternalProxy getAntennaInternal(IAntennaProxy iObj) {
    IntPtr cPtr = NativeGnss.getAntennaInternal(IAntennaProxy.GetAntennaHandle(iObj));
    // The view is created as non-owning, so disposing it never deletes the antenna that iObj
    // refers to.
    IAntennaInternalProxy ret = (cPtr == IntPtr.Zero) ? null : new IAntennaInternalProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}
}
