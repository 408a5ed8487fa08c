/*
 * Wraps a native internal-battery object on top of the battery wrapper, keeping its own pointer
 * beside the upcast one handed to the base. It adds only disposal, equality and hashing.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IInternalBatteryProxy : IBatteryProxy {
    private HandleRef swigCPtr;

  public IInternalBatteryProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IInternalBatteryProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IInternalBatteryProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IInternalBatteryProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Deletion happens here only when the wrapper owns the object. The flag is cleared first, so
      // any later Dispose of this object skips the delete.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        TorvaDorCommonPINVOKE.delete_IInternalBatteryProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IInternalBatteryProxy) {
      IntPtr handle = ((IInternalBatteryProxy)obj).swigCPtr.Handle;
      equal = (handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}

}
