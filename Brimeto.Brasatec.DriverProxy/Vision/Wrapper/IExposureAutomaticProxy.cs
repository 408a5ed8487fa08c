/*
 * Wraps a native automatic-exposure object behind the IExposureProxy base and adds no exposure
 * operations of its own. The constructor gives the base an upcast of the same native pointer.
 * Dispose releases this level's pointer first and then lets the base release its own.
 */
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IExposureAutomaticProxy : IExposureProxy {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  internal IExposureAutomaticProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IExposureAutomaticProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IExposureAutomaticProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IExposureAutomaticProxy() {
    Dispose();
  }

  /// <summary>
  /// Runs under a lock on the proxy and is also reached from the finalizer. The ownership flag is
  /// cleared before the delete, so a second call never deletes twice.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          NativeMethods.delete_IExposureAutomaticProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IExposureAutomaticProxy)
      equal = (swigCPtr.Handle == ((IExposureAutomaticProxy)obj).swigCPtr.Handle);
    return equal;
  }
  
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}

}
