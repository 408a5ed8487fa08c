namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native option code interface of a GNSS receiver.
/// </summary>
public class IBrasatecOptionCodeProxy : IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the upcast pointer, while swigCPtr keeps the derived one.
  /// </summary>
  public IBrasatecOptionCodeProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IBrasatecOptionCodeProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBrasatecOptionCodeProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecOptionCodeProxy() {
    Dispose();
  }

  /// <summary>
  /// An owned native object is deleted once, and then the base class releases its handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_IBrasatecOptionCodeProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Null when iObj gives a zero pointer. A returned wrapper is non-owning.
  /// </summary>
  public static IBrasatecOptionCodeProxy getBrasatecOptionCode(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeGnss.IBrasatecOptionCodeProxy_getBrasatecOptionCode(IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecOptionCodeProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecOptionCodeProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void installOptionCode(string optionCode) {
    // The code string is passed unchanged. A native failure surfaces as the exception thrown after
    // the call.
    NativeGnss.IBrasatecOptionCodeProxy_installOptionCode(swigCPtr, optionCode);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }
}

}
