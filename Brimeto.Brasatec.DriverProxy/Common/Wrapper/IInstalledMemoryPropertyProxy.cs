/*
 * Wraps a native installed-memory property as a long-valued sensor property, adding no members of
 * its own beyond lifetime and identity handling. The base receives the upcast pointer while this
 * class keeps the original. Dispose deletes through this class's native delete before letting the
 * base dispose its own handle.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IInstalledMemoryPropertyProxy : ILongSensorProperty {
    private HandleRef swigCPtr;

  public IInstalledMemoryPropertyProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IInstalledMemoryPropertyProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IInstalledMemoryPropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IInstalledMemoryPropertyProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // swigCMemOwn is inherited and shared, so once it is cleared here, the ILongSensorProperty
      // Dispose finds ownership gone and skips its own delete.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        TorvaDorCommonPINVOKE.delete_IInstalledMemoryPropertyProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IInstalledMemoryPropertyProxy) {
      IntPtr handle = ((IInstalledMemoryPropertyProxy)obj).swigCPtr.Handle;
      equal = (handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}

}
