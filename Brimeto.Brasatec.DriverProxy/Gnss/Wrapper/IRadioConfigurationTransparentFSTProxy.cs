/*
 * Wraps a native Transparent FST radio configuration object and adds no members beyond lifetime
 * and identity; like the Satel wrapper, it derives from IRadioConfigurationPacificCrestProxy.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class IRadioConfigurationTransparentFSTProxy : IRadioConfigurationPacificCrestProxy {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  
  internal IRadioConfigurationTransparentFSTProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IRadioConfigurationTransparentFSTProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef GetCPtr(IRadioConfigurationTransparentFSTProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRadioConfigurationTransparentFSTProxy() {
    Dispose();
  }
  
  /// <summary>
  /// Dispose runs under a lock on this wrapper and zeroes the handle whether or not this level
  /// owned it. It also suppresses finalization, so the finalizer does not repeat the work after an
  /// explicit call.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          NativeGnss.delete_IRadioConfigurationTransparentFSTProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    IRadioConfigurationTransparentFSTProxy p = obj as IRadioConfigurationTransparentFSTProxy;
    // The as cast yields null for null or for any other type, including the sibling Satel wrapper,
    // so such comparisons return false.
    return (p != null) && (swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
  
}

}
