namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native sensor property holding a string.
/// </summary>
public class IStringSensorProperty : ISensorPropertyProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base wrapper gets the pointer upcast to the base property type, while this class keeps the
  /// original pointer for getValue.
  /// </summary>
  public IStringSensorProperty(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IStringSensorProperty_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IStringSensorProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IStringSensorProperty() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is cleared before base.Dispose, so an owned object is deleted only here, not again
  /// by the base.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IStringSensorProperty(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// A pending native exception is thrown instead of returning the marshalled string.
  /// </summary>
  public virtual string getValue() {
    string ret = TorvaDorCommonPINVOKE.IStringSensorProperty_getValue(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
