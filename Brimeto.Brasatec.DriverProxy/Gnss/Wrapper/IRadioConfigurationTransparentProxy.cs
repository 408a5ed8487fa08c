/*
 * Wraps a native transparent radio configuration on top of the Pacific Crest proxy. Construction
 * hands the upcast pointer to the base. Dispose deletes the native object only when this wrapper
 * owns it, then lets each base level release its own pointer.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
public class IRadioConfigurationTransparentProxy : IRadioConfigurationPacificCrestProxy {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The native upcast runs before this constructor body, so the base already holds its view of the
  /// object when cPtr is stored here.
  /// </summary>
  internal IRadioConfigurationTransparentProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IRadioConfigurationTransparentProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IRadioConfigurationTransparentProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRadioConfigurationTransparentProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this)
    {
      if(swigCPtr.Handle != global::System.IntPtr.Zero)
      {
        if(swigCMemOwnDerived)
        {
          swigCMemOwnDerived = false;
          NativeGnss.delete_IRadioConfigurationTransparentProxy(swigCPtr);
        }
        // The handle is zeroed even when it is not owned, so later Dispose calls skip the native
        // block entirely.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (ReferenceEquals(this, obj))
      return true;
    IRadioConfigurationTransparentProxy that = obj as IRadioConfigurationTransparentProxy;
    if (that == null || !(that is IRadioConfigurationTransparentProxy))
      return false;
    // Two wrappers are equal when they point at the same native object at this level, even if they
    // are distinct managed instances.
    return (swigCPtr.Handle.ToInt64() == that.swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
}

}
