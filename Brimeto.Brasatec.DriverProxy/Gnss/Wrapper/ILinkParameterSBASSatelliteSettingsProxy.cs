/*
 * Typed proxy over a native SBAS satellite settings object that behaves as a link parameter. Two
 * pointers are kept, the derived one here and the upcast one in the base, and both are released
 * through one chained Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ILinkParameterSBASSatelliteSettingsProxy : ILinkParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer returned by the upcast call, which may differ from cPtr; this class
  /// keeps cPtr for its own calls.
  /// </summary>
  internal ILinkParameterSBASSatelliteSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_ILinkParameterSBASSatelliteSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ILinkParameterSBASSatelliteSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILinkParameterSBASSatelliteSettingsProxy() {
    Dispose();
  }

  /// <summary>
  /// The lock, ownership check and reset run here first; base.Dispose then finds swigCMemOwn
  /// cleared and only zeroes its own handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_ILinkParameterSBASSatelliteSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Any object that is not an SBAS settings proxy, null included, is unequal.
  /// </summary>
  public override bool Equals(object obj) {
            ILinkParameterSBASSatelliteSettingsProxy p = obj as ILinkParameterSBASSatelliteSettingsProxy;
            if (p == null)
                 return false;
            return (swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64());
  }
    
  public override int GetHashCode() {
     return (int)swigCPtr.Handle.ToInt64();
  }

}

}
