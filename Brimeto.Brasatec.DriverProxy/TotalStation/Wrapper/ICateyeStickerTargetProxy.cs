/*
 * Wraps a native cateye sticker target under IPrismWithSizeTargetProxy, adding only lifetime and
 * identity handling to what the base class provides. The constructor passes the upcast pointer to
 * the base and keeps the original for its own delete call. Hashing and equality both rest on that
 * native address.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class ICateyeStickerTargetProxy : IPrismWithSizeTargetProxy {
  private HandleRef swigCPtr;

  internal ICateyeStickerTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.ICateyeStickerTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ICateyeStickerTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICateyeStickerTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ICateyeStickerTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (ReferenceEquals(this, obj))
      return true;
    // Any object that is not this type or a subclass of it compares unequal, and so does null.
    ICateyeStickerTargetProxy other = obj as ICateyeStickerTargetProxy;
    if (other == null)
      return false;
    return swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}

}
