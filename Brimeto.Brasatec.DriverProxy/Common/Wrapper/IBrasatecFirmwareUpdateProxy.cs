namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native firmware update interface.
/// </summary>
public class IBrasatecFirmwareUpdateProxy : IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer and ownership flag, and this class clears that flag in
  /// its own Dispose.
  /// </summary>
  public IBrasatecFirmwareUpdateProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IBrasatecFirmwareUpdateProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBrasatecFirmwareUpdateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecFirmwareUpdateProxy() {
    Dispose();
  }

  /// <summary>
  /// Clearing ownership before base.Dispose keeps the base from deleting the object a second time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IBrasatecFirmwareUpdateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The path string is passed to the native side unchanged, and a pending native error is thrown
  /// after the call.
  /// </summary>
  public virtual void initialize(string firmwareFilePath) {
    TorvaDorCommonPINVOKE.IBrasatecFirmwareUpdateProxy_initialize(swigCPtr, firmwareFilePath);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void firmwareUpdate() {
    TorvaDorCommonPINVOKE.IBrasatecFirmwareUpdateProxy_firmwareUpdate(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result is null when iObj yields no firmware update interface. It does not own the native
  /// object.
  /// </summary>
  public static IBrasatecFirmwareUpdateProxy getBrasatecFirmwareUpdate(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IBrasatecFirmwareUpdateProxy_getBrasatecFirmwareUpdate(IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecFirmwareUpdateProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecFirmwareUpdateProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
