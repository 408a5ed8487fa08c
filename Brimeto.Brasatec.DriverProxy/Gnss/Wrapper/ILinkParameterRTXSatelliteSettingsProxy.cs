/*
 * Typed proxy over a native RTX satellite settings object that behaves as a link parameter. It
 * keeps its own pointer and hands the upcast pointer to the base class, and its Dispose clears its
 * own side before calling the base.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ILinkParameterRTXSatelliteSettingsProxy : ILinkParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer can differ from cPtr, so the base class gets the converted pointer and this
  /// class keeps the original.
  /// </summary>
  internal ILinkParameterRTXSatelliteSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_ILinkParameterRTXSatelliteSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ILinkParameterRTXSatelliteSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILinkParameterRTXSatelliteSettingsProxy() {
    Dispose();
  }

  /// <summary>
  /// When owned, this class deletes the native object and clears swigCMemOwn, so the later
  /// base.Dispose only zeroes the base handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_ILinkParameterRTXSatelliteSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
            ILinkParameterRTXSatelliteSettingsProxy p = obj as ILinkParameterRTXSatelliteSettingsProxy;
            if (p == null)
                 return false;
            return (swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64());
  }
    
  public override int GetHashCode() {
     return (int)swigCPtr.Handle.ToInt64();
  }

}

}
