namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native sensor serial number property.
/// </summary>
public class ISensorSerialNumberPropertyProxy : IStringSensorProperty {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base wrapper gets the pointer upcast to the string property type, while this class keeps
  /// the original pointer for its own native calls.
  /// </summary>
  public ISensorSerialNumberPropertyProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISensorSerialNumberPropertyProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISensorSerialNumberPropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISensorSerialNumberPropertyProxy() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is cleared before base.Dispose, so an owned object is deleted only here. The base
  /// call then only clears its pointer.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISensorSerialNumberPropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }


}

}
