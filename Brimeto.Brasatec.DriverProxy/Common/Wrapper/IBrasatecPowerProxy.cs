/*
 * Gives a typed power view of a native interface. Through it, callers add and remove listeners for
 * changes of the current power source, and read the current source and the list of all sources. An
 * instance comes either from the static getBrasatecPower, which converts a generic interface
 * wrapper, or from a raw pointer. The constructor upcasts that pointer, so the base class holds
 * the base-interface address while this class keeps the derived one.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{

using System;
using System.Runtime.InteropServices;

public class IBrasatecPowerProxy : IBrasatecInterfaceProxy {
  /// <summary>
  /// This field hides the base field of the same name: it holds the derived-type pointer, while the
  /// base keeps the upcast one.
  /// </summary>
  private HandleRef swigCPtr;

  public IBrasatecPowerProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IBrasatecPowerProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBrasatecPowerProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecPowerProxy() {
    Dispose();
  }

  /// <summary>
  /// When owning, the derived delete runs first and clears the shared ownership flag. base.Dispose
  /// then only zeroes its own handle instead of freeing the object a second time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IBrasatecPowerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

    public override bool Equals(object obj) {
      bool equal = false;
      if (obj is IBrasatecPowerProxy)
        equal = (((IBrasatecPowerProxy)obj).swigCPtr.Handle == swigCPtr.Handle);
      return equal;
    }

    public override int GetHashCode() {
      return (int)swigCPtr.Handle.ToInt64();
    }

  public virtual void addCurrentPowerSourceChangedListener(ICurrentPowerSourceChangedListenerProxy listener) {
    // getCPtr sends a null listener as a zero pointer.
    TorvaDorCommonPINVOKE.IBrasatecPowerProxy_addCurrentPowerSourceChangedListener(swigCPtr, ICurrentPowerSourceChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeCurrentPowerSourceChangedListener(ICurrentPowerSourceChangedListenerProxy listener) {
    TorvaDorCommonPINVOKE.IBrasatecPowerProxy_removeCurrentPowerSourceChangedListener(swigCPtr, ICurrentPowerSourceChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual IPowerSourceProxy getCurrentPowersource() {
    // Unlike the null-checked lookups, this one has no zero check, so a zero pointer still yields
    // a wrapper holding a zero handle. The wrapper does not own the source.
    IPowerSourceProxy ret = new IPowerSourceProxy(TorvaDorCommonPINVOKE.IBrasatecPowerProxy_getCurrentPowersource(swigCPtr), false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IPowerSourceVector getPowerSources() {
    // The vector is created with ownership set to true, unlike the single-object results, which
    // are wrapped as non-owning.
    IPowerSourceVector ret = new IPowerSourceVector(TorvaDorCommonPINVOKE.IBrasatecPowerProxy_getPowerSources(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IBrasatecPowerProxy getBrasatecPower(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IBrasatecPowerProxy_getBrasatecPower(IBrasatecInterfaceProxy.getCPtr(iObj));
    // A zero pointer from the conversion is returned as null. A nonzero one is wrapped without
    // ownership, so disposing the result leaves the native object alive.
    IBrasatecPowerProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecPowerProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
