namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native PUK of a connection.
/// </summary>
public class IConnectionParameterPukSettingsProxy : IConnectionParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer upcast to the parameter type, and this class keeps the pointer
  /// it was given for its own calls.
  /// </summary>
  public IConnectionParameterPukSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IConnectionParameterPukSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IConnectionParameterPukSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IConnectionParameterPukSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    // Ownership is cleared before the native delete, so the chained base Dispose skips its own
    // delete of the same object.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IConnectionParameterPukSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual string getPuk() {
    string ret = TorvaDorCommonPINVOKE.IConnectionParameterPukSettingsProxy_getPuk(swigCPtr);
    // Native errors surface here as managed exceptions after the call returns.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setPuk(string puk) {
    TorvaDorCommonPINVOKE.IConnectionParameterPukSettingsProxy_setPuk(swigCPtr, puk);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
