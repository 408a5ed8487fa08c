/*
 * Wraps a native startup-configuration object in a managed class that keeps its own native pointer
 * in a HandleRef, while the base interface wrapper gets the upcast pointer. Each query or setter
 * passes that pointer to a TorvaDorCommonPINVOKE entry point and then rethrows any exception the
 * native call left pending, so native failures appear as managed exceptions after the call
 * returns. The static getBrasatecStartupConfiguration obtains this view from a general interface
 * wrapper, and Dispose deletes the native object only when this instance owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

public class IBrasatecStartupConfigurationProxy : IBrasatecInterfaceProxy {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer converted by the upcast entry point, and this class keeps the
  /// unconverted pointer for its own native calls.
  /// </summary>
  public IBrasatecStartupConfigurationProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IBrasatecStartupConfigurationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(IBrasatecStartupConfigurationProxy obj) {
    // A null wrapper maps to a zero handle, so native calls get a null pointer rather than the
    // managed code throwing on a null reference.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecStartupConfigurationProxy() {
    Dispose();
  }

  public override void Dispose() {
    // Ownership is cleared before the delete, so a second Dispose, including the finalizer's,
    // finds no ownership and skips the delete. The handle is zeroed whether or not this instance
    // owned it, and the base wrapper is then disposed as well.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IBrasatecStartupConfigurationProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    IBrasatecStartupConfigurationProxy other = obj as IBrasatecStartupConfigurationProxy;
    if (other == null)
      return false;
    // Equality is identity of the native pointer, so two wrappers over the same native object
    // compare equal.
    return other.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual StartupModeVector listSupportedStartupModes() {
    // The vector wrapper is created as owner, so disposing it frees the native list.
    StartupModeVector ret = new StartupModeVector(TorvaDorCommonPINVOKE.IBrasatecStartupConfigurationProxy_listSupportedStartupModes(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isSupported(StartupModeProxy mode) {
    // The enum crosses the boundary as its int value.
    bool ret = TorvaDorCommonPINVOKE.IBrasatecStartupConfigurationProxy_isSupported(swigCPtr, (int)mode);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual StartupModeProxy getStartupMode() {
    StartupModeProxy ret = (StartupModeProxy)TorvaDorCommonPINVOKE.IBrasatecStartupConfigurationProxy_getStartupMode(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setStartupMode(StartupModeProxy mode) {
    TorvaDorCommonPINVOKE.IBrasatecStartupConfigurationProxy_setStartupMode(swigCPtr, (int)mode);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public static IBrasatecStartupConfigurationProxy getBrasatecStartupConfiguration(IBrasatecInterfaceProxy iObj) {
    global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.IBrasatecStartupConfigurationProxy_getBrasatecStartupConfiguration(IBrasatecInterfaceProxy.getCPtr(iObj));
    // A zero native pointer yields null. Otherwise the wrapper is created without ownership, so
    // disposing it never deletes the native object.
    IBrasatecStartupConfigurationProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IBrasatecStartupConfigurationProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
