/*
 * Typed proxy over a native radio settings object that behaves as a link parameter. The base class
 * holds the upcast pointer, and this class holds the derived one.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ILinkParameterRadioSettingsProxy : ILinkParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the upcast call, while this class stores cPtr
  /// unchanged for its own native calls.
  /// </summary>
  internal ILinkParameterRadioSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_ILinkParameterRadioSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ILinkParameterRadioSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILinkParameterRadioSettingsProxy() {
    Dispose();
  }

  /// <summary>
  /// The derived delete runs first and clears ownership, so base.Dispose never deletes the same
  /// native object a second time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_ILinkParameterRadioSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Compares the derived pointers, and only against another radio settings proxy.
  /// </summary>
  public override bool Equals(object obj) {
            ILinkParameterRadioSettingsProxy p = obj as ILinkParameterRadioSettingsProxy;
            if (p == null)
                 return false;
            return (swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64());
  }
    
  public override int GetHashCode() {
     return (int)swigCPtr.Handle.ToInt64();
  }

}

}
