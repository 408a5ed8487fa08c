/*
 * Wraps a native radio base settings object, keeping its own typed pointer while the base proxy
 * keeps the upcast one. Objects returned by
 * ICorrectionDataSourceProxy.getCorrectionDataSourceRadioBaseSettings are built with cMemoryOwn
 * false, so disposing them never deletes the native object.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ICorrectionDataSourceRadioBaseSettingsProxy : ICorrectionDataSourceRadioSettingsProxy {
  private HandleRef swigCPtr;
  
  /// <summary>
  /// The base proxy is given the pointer converted to its own interface, which need not be the same
  /// address as cPtr.
  /// </summary>
  internal ICorrectionDataSourceRadioBaseSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.SWIGICorrectionDataSourceRadioBaseSettingsProxyUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef GetHandleRef(ICorrectionDataSourceRadioBaseSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~ICorrectionDataSourceRadioBaseSettingsProxy() {
    Dispose();
  }
  
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete so a second Dispose, such as from the finalizer,
        // skips it.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ICorrectionDataSourceRadioBaseSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool returnValue;
    ICorrectionDataSourceRadioBaseSettingsProxy other = obj as ICorrectionDataSourceRadioBaseSettingsProxy;
    if (other == null)
      returnValue = false;
    else
      returnValue = swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64();
    return returnValue;
  }

  public override int GetHashCode() {
    // Keeps only the low 32 bits of the address: 0x100000010 hashes to 16.
    return (int)swigCPtr.Handle.ToInt64();
  }
}

}
