/*
 * Wraps a native Satel radio configuration object and adds no members beyond lifetime and
 * identity; deriving from IRadioConfigurationPacificCrestProxy, it exposes whatever that chain
 * provides.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class IRadioConfigurationSatelProxy : IRadioConfigurationPacificCrestProxy {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  
  /// <summary>
  /// The pointer is upcast on the native side before it reaches the base constructor, because the
  /// base must point at its own part of the native object; this class keeps the original pointer
  /// for itself.
  /// </summary>
  internal IRadioConfigurationSatelProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IRadioConfigurationSatelProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef GetCPtr(IRadioConfigurationSatelProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRadioConfigurationSatelProxy() {
    Dispose();
  }
  
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          NativeGnss.delete_IRadioConfigurationSatelProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    IRadioConfigurationSatelProxy p = obj as IRadioConfigurationSatelProxy;
    return (p != null) && (swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
  
}

}
