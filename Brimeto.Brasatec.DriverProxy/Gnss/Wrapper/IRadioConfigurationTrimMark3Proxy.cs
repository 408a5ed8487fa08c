/*
 * Managed wrapper for a native TrimMark3 radio configuration, derived from the Brimeto proxy. The
 * constructor stores the raw pointer and passes the upcast one to the base. Dispose frees the
 * native object only when it is owned, then continues into the base Dispose under the same lock.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
public class IRadioConfigurationTrimMark3Proxy : IRadioConfigurationBrimetoProxy {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal IRadioConfigurationTrimMark3Proxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IRadioConfigurationTrimMark3Proxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IRadioConfigurationTrimMark3Proxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRadioConfigurationTrimMark3Proxy() {
    Dispose();
  }

  public override void Dispose() {
    // The lock on this wrapper serialises explicit Dispose against the finalizer, so the flag
    // check and clear happen as one step.
    lock(this)
    {
      if(swigCPtr.Handle != global::System.IntPtr.Zero)
      {
        if(swigCMemOwnDerived)
        {
          swigCMemOwnDerived = false;
          NativeGnss.delete_IRadioConfigurationTrimMark3Proxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      // The base levels release their own pointers after this level has dropped its handle.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (ReferenceEquals(this, obj))
      return true;
    IRadioConfigurationTrimMark3Proxy that = obj as IRadioConfigurationTrimMark3Proxy;
    if (that == null || !(that is IRadioConfigurationTrimMark3Proxy))
      return false;
    return (swigCPtr.Handle.ToInt64() == that.swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
}

}
