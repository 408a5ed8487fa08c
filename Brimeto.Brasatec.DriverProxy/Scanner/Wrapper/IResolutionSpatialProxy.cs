/*
 * Exposes a native spatial resolution setting: the interval in meters can be read and written, and
 * the native side reports the lowest and highest resolution allowed. Each call passes this proxy's
 * own handle to the native binding and then converts any pending native error into a thrown
 * exception. Disposal deletes the native object only when this proxy owns it, and then leaves the
 * handle at zero.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.Scanning;

public class IResolutionSpatialProxy : IScanResolutionProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// A null proxy maps to a zero handle, so callers can pass a missing wrapper to a native call
  /// without dereferencing it.
  /// </summary>
  internal static HandleRef SpatialHandleOf(IResolutionSpatialProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IResolutionSpatialProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IResolutionSpatial(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IResolutionSpatialProxy) {
      IResolutionSpatialProxy idbRef = (IResolutionSpatialProxy)obj;
      // Equality is identity of the wrapped native address, so two proxies over the same object
      // are equal, and two disposed proxies also compare equal through their zero handles.
      equal = (swigCPtr.Handle == idbRef.swigCPtr.Handle);
    } else {
      equal = false;
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

    internal IResolutionSpatialProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IResolutionSpatialProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

    public virtual double getIntervalInMeter() {
    double ret = NativeBindings.IResolutionSpatialProxy_getIntervalInMeter(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual void setIntervalInMeter(double intervalInMeter) {
    // The value goes to native code unchanged; this wrapper does not compare it with
    // getResolutionMin or getResolutionMax.
    NativeBindings.IResolutionSpatialProxy_setIntervalInMeter(swigCPtr, intervalInMeter);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  public virtual double getResolutionMin() {
    double ret = NativeBindings.IResolutionSpatialProxy_getResolutionMin(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getResolutionMax() {
    double ret = NativeBindings.IResolutionSpatialProxy_getResolutionMax(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

}

}
