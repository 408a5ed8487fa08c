/*
 * Holds a handle to a native interface object and reports its interface type. It is also the base
 * class that the typed interface wrappers build on, and its Dispose frees the native object only
 * when it was constructed as owner.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{

using System;
using System.Runtime.InteropServices;

public class IBrasatecInterfaceProxy : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IBrasatecInterfaceProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBrasatecInterfaceProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecInterfaceProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IBrasatecInterfaceProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

    /// <summary>
    /// Two wrappers are equal when they hold the same native address, even if they were created
    /// separately.
    /// </summary>
    public override bool Equals(object obj) {
      bool equal = false;
      if (obj is IBrasatecInterfaceProxy)
        equal = (((IBrasatecInterfaceProxy)obj).swigCPtr.Handle == swigCPtr.Handle);
      return equal;
    }

    public override int GetHashCode() {
      // The cast keeps only the low 32 bits of the address, so distinct objects can share a hash
      // code, while equal wrappers always share one.
      return (int)swigCPtr.Handle.ToInt64();
    }

  public virtual BrasatecInterfaceTypeProxy getInterfaceType() {
    int ret = TorvaDorCommonPINVOKE.IBrasatecInterfaceProxy_getInterfaceType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    // Integers with no matching enum member pass through the cast unchanged.
    return (BrasatecInterfaceTypeProxy)ret;
  }

}

}
