/*
 * Wraps a native next-service-date info object as a subclass of ILongLongServiceInfo. The
 * constructor gives the base an upcast pointer and keeps its own derived pointer. Dispose deletes
 * an owned native object through the derived delete function, then hands off to the base Dispose.
 * Equality and hashing compare native addresses.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class INextServiceDateInfoProxy : ILongLongServiceInfo {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to its own native type, while this class keeps the
  /// original.
  /// </summary>
  internal INextServiceDateInfoProxy(IntPtr cPtr, bool cMemoryOwn) : base(AutolockCalibrationBridge.NativeMethods.CSharp_INextServiceDateInfoProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(INextServiceDateInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INextServiceDateInfoProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The derived delete function is used because this wrapper holds the derived pointer.
          AutolockCalibrationBridge.NativeMethods.CSharp_delete_INextServiceDateInfoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Called after this class has cleared its pointer and ownership flag.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is INextServiceDateInfoProxy) {
      IntPtr otherCPtr = ((INextServiceDateInfoProxy)obj).swigCPtr.Handle;
      equal = (swigCPtr.Handle.ToInt64() == otherCPtr.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
}
}
