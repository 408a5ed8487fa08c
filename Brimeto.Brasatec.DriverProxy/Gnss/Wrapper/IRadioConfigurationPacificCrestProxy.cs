/*
 * Wraps a native Pacific Crest radio configuration object and adds no members beyond lifetime and
 * identity. It extends IRadioConfigurationBrimetoProxy and is the base of the Satel and
 * TransparentFST wrappers. Disposal releases this level's handle and then calls base.Dispose, so
 * each ancestor frees its own pointer in turn.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class IRadioConfigurationPacificCrestProxy : IRadioConfigurationBrimetoProxy {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  
  internal IRadioConfigurationPacificCrestProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IRadioConfigurationPacificCrestProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef GetCPtr(IRadioConfigurationPacificCrestProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRadioConfigurationPacificCrestProxy() {
    Dispose();
  }
  
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          NativeGnss.delete_IRadioConfigurationPacificCrestProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    IRadioConfigurationPacificCrestProxy p = obj as IRadioConfigurationPacificCrestProxy;
    // Two wrappers are equal when they hold the same native address, even if they are distinct
    // managed objects.
    return (p != null) && (swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
  
}

}
