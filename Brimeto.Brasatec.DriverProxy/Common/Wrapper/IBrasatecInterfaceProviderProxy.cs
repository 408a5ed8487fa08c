/*
 * Wraps a native interface-provider object behind a handle so managed code can list the interface
 * types it supports, test for one, and fetch a wrapper for one. Each method passes the stored
 * handle to a native entry point. It then checks the pending-exception flag and throws whatever
 * the native side recorded before returning the result. Whether Dispose frees the native object
 * depends on the ownership flag given to the constructor.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{

using System;
using System.Runtime.InteropServices;

public class IBrasatecInterfaceProviderProxy : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IBrasatecInterfaceProviderProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass null straight to native entry
  /// points.
  /// </summary>
  public static HandleRef getCPtr(IBrasatecInterfaceProviderProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecInterfaceProviderProxy() {
    Dispose();
  }

  /// <summary>
  /// The lock keeps a finalizer run and an explicit call from both freeing the native object.
  /// Clearing the ownership flag and then zeroing the handle makes repeat calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IBrasatecInterfaceProviderProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

    public override bool Equals(object obj) {
      bool equal = false;
      if (obj is IBrasatecInterfaceProviderProxy)
        equal = (((IBrasatecInterfaceProviderProxy)obj).swigCPtr.Handle == swigCPtr.Handle);
      return equal;
    }

    public override int GetHashCode() {
      return (int)swigCPtr.Handle.ToInt64();
    }

  public virtual BrasatecInterfaceTypeVector listSupportedInterfaces() {
    BrasatecInterfaceTypeVector ret = new BrasatecInterfaceTypeVector(TorvaDorCommonPINVOKE.IBrasatecInterfaceProviderProxy_listSupportedInterfaces(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IBrasatecInterfaceProxy getInterface(BrasatecInterfaceTypeProxy type) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IBrasatecInterfaceProviderProxy_getInterface(swigCPtr, (int)type);
    // A zero pointer becomes null. Otherwise the wrapper is non-owning, so disposing it leaves the
    // native interface alive.
    IBrasatecInterfaceProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecInterfaceProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isInterfaceTypeSupported(BrasatecInterfaceTypeProxy interfaceType) {
    bool ret = TorvaDorCommonPINVOKE.IBrasatecInterfaceProviderProxy_isInterfaceTypeSupported(swigCPtr, (int)interfaceType);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
