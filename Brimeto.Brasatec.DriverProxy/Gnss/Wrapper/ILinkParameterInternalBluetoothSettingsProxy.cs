/*
 * Wraps a native link-parameter object in a managed proxy that adds no accessors of its own and
 * handles only lifetime and identity. The constructor gives an upcast pointer to the base proxy
 * and keeps the original pointer here. Dispose releases this layer's native object once, then lets
 * the base dispose its own pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ILinkParameterInternalBluetoothSettingsProxy : ILinkParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer returned by the upcast call, while swigCPtr keeps cPtr as
  /// passed, so each layer holds its own view of the same native object.
  /// </summary>
  internal ILinkParameterInternalBluetoothSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ILinkParameterInternalBluetoothSettings_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ILinkParameterInternalBluetoothSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILinkParameterInternalBluetoothSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the inherited ownership flag before the delete call stops a second Dispose,
          // such as one from the finalizer, from deleting the object again.
          swigCMemOwn = false;
          NativeGnss.delete_ILinkParameterInternalBluetoothSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
          ILinkParameterInternalBluetoothSettingsProxy instance = obj as ILinkParameterInternalBluetoothSettingsProxy;
          if (instance == null)
            return false;
      // Equality is by native address. Two proxy instances wrapping the same native object compare
      // equal, and a disposed proxy, whose handle is zero, equals any other disposed proxy of this
      // type.
      return instance.swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
          // The hash is the native address cast to int, which keeps it consistent with Equals
          // because equal handles give equal hashes.
          return (int) (this.swigCPtr.Handle.ToInt64());
  }
}
}
