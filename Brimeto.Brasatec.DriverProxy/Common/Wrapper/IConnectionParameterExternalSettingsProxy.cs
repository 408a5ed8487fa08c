namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps native connection settings whose bytes travel through an application-side communicator.
/// </summary>
public class IConnectionParameterExternalSettingsProxy : IConnectionParameterProxy {
  /// <summary>
  /// This is the pointer for this level of the hierarchy. The base holds the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  public IConnectionParameterExternalSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IConnectionParameterExternalSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IConnectionParameterExternalSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IConnectionParameterExternalSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the shared inherited flag first means the base Dispose does not delete the
          // same object again.
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IConnectionParameterExternalSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual void setCommunicator(ICommunicatorProxy communicator) {
    // Only the communicator's native pointer is passed, or a zero pointer for null. This wrapper
    // keeps no managed reference to the communicator.
    TorvaDorCommonPINVOKE.IConnectionParameterExternalSettingsProxy_setCommunicator(swigCPtr, ICommunicatorProxy.getCPtr(communicator));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
