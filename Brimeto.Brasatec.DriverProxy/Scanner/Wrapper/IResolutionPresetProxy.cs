/*
 * Wraps a native resolution-preset object so managed code can list the preset types it supports
 * and read or change the one selected. The constructor keeps the derived native pointer in this
 * class and hands the upcast pointer of the same object to the base class. Every native call is
 * followed by a check of the shared error state, and a pending native error is thrown as an
 * exception.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.Scanning;

public class IResolutionPresetProxy : IScanResolutionProxy {
  private HandleRef swigCPtr;

  internal static HandleRef PresetHandleOf(IResolutionPresetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IResolutionPresetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before the delete, so a second Dispose, such as the one
        // from the finalizer, never frees the native object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IResolutionPreset(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IResolutionPresetProxy) {
      IResolutionPresetProxy idbRef = (IResolutionPresetProxy)obj;
      equal = (swigCPtr.Handle == idbRef.swigCPtr.Handle);
    } else {
      equal = false;
    }
    return equal;
  }

  public override int GetHashCode() {
    // In the default unchecked context the cast keeps only the low 32 bits, so a handle of
    // 0x100000010 hashes to 16.
    return (int)swigCPtr.Handle.ToInt64();
  }

    internal IResolutionPresetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IResolutionPresetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

    public virtual PresetTypeVector listSupportedPresetTypes() {
    // The vector is built before the error check, so on a native error it is created but never
    // returned.
    PresetTypeVector ret = new PresetTypeVector(NativeBindings.IResolutionPresetProxy_listSupportedPresetTypes(swigCPtr), true);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual PresetTypeProxy getPresetType() {
    int ret = (int)NativeBindings.IResolutionPresetProxy_getPresetType(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    // The enum cast does no range check, so a native value outside the enum's members still comes
    // back as that number.
    return (PresetTypeProxy)ret;
  }

    public virtual void setPresetType(PresetTypeProxy presetType) {
    NativeBindings.IResolutionPresetProxy_setPresetType(swigCPtr, (int)presetType);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

}

}
