namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native diagnostics interface.
/// </summary>
public class IBrasatecDiagnosticsProxy : IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer and ownership flag, and this class clears that flag in
  /// its own Dispose.
  /// </summary>
  public IBrasatecDiagnosticsProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IBrasatecDiagnosticsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBrasatecDiagnosticsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecDiagnosticsProxy() {
    Dispose();
  }

  /// <summary>
  /// The derived delete runs first with ownership cleared, so base.Dispose then frees nothing.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IBrasatecDiagnosticsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Both arrays go to the native call as given, and its int result is returned unchanged.
  /// </summary>
  public virtual int sendGetCommand(byte id, byte[] command, byte responseId, byte[] response) {
    int ret = TorvaDorCommonPINVOKE.IBrasatecDiagnosticsProxy_sendGetCommand(swigCPtr, id, command, responseId, response);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void sendSetCommand(byte id, byte[] command, byte responseId) {
    TorvaDorCommonPINVOKE.IBrasatecDiagnosticsProxy_sendSetCommand(swigCPtr, id, command, responseId);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result is null when iObj yields no diagnostics interface. It does not own the native
  /// object.
  /// </summary>
  public static IBrasatecDiagnosticsProxy getBrasatecDiagnostics(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IBrasatecDiagnosticsProxy_getBrasatecDiagnostics(IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecDiagnosticsProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecDiagnosticsProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
