/*
 * Wraps a native manual-exposure object. It adds reads of the allowed exposure range and of the
 * current exposure, plus a setter, all in milliseconds. Every accessor passes this level's native
 * handle to a NativeMethods call and then checks NativeMethods.ErrorState. When an error is
 * pending it throws the retrieved exception, so a native failure surfaces as a C# exception rather
 * than as a returned value.
 */
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IExposureManualProxy : IExposureProxy {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base receives its own upcast pointer; each level deletes its own pointer when it owns it.
  /// </summary>
  internal IExposureManualProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IExposureManualProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IExposureManualProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IExposureManualProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes this level's native pointer only when this proxy owns it, then sets the pointer to
  /// zero and lets the base release its upcast pointer. Repeated calls do nothing more at this
  /// level.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          NativeMethods.delete_IExposureManualProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IExposureManualProxy)
      equal = (swigCPtr.Handle == ((IExposureManualProxy)obj).swigCPtr.Handle);
    return equal;
  }
  
  /// <summary>
  /// The cast keeps only the low 32 bits of the address, so distinct handles can share a hash. A
  /// disposed proxy hashes to zero.
  /// </summary>
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getMinExposureMilliseconds() {
    double ret = NativeMethods.IExposureManualProxy_getMinExposureMilliseconds(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getMaxExposureMilliseconds() {
    double ret = NativeMethods.IExposureManualProxy_getMaxExposureMilliseconds(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual double getMilliseconds() {
    double ret = NativeMethods.IExposureManualProxy_getMilliseconds(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual void setMilliseconds(double milliseconds) {
    NativeMethods.IExposureManualProxy_setMilliseconds(swigCPtr, milliseconds);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

}

}
