/*
 * Wraps a native white-balance capture parameter. Unlike the video parameter wrappers, it stands
 * alone: it implements IDisposable itself and declares its own ownership flag instead of
 * inheriting one. Callers can list supported white-balance types, test a type, and read or set the
 * current one, each call raising any error the native side left pending. The finalizer and Dispose
 * share one path, so native memory owned by the wrapper is released whichever runs first.
 */
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class ICaptureParameterWhiteBalanceProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; a wrapper built with false leaves
  /// it to its owner.
  /// </summary>
  protected bool swigCMemOwn;

  public ICaptureParameterWhiteBalanceProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null so a missing wrapper can still be passed to a native function
  /// as a null pointer.
  /// </summary>
  public static HandleRef getCPtr(ICaptureParameterWhiteBalanceProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterWhiteBalanceProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock on this serialises concurrent Dispose calls on the same instance, so only one of
    // them sees a nonzero handle with ownership set.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ICaptureParameterWhiteBalanceProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

   public override bool Equals(System.Object obj) {
            bool equal = false;
            if (obj is ICaptureParameterWhiteBalanceProxy)
                equal = (((ICaptureParameterWhiteBalanceProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
            return equal;
        }
        
        public override int GetHashCode() {
            return (int)this.swigCPtr.Handle.ToInt64();
        }

  public virtual WhiteBalanceTypeVector listSupportedWhiteBalanceTypes() {
    WhiteBalanceTypeVector ret = new WhiteBalanceTypeVector(NativeMethods.ICaptureParameterWhiteBalanceProxy_listSupportedWhiteBalanceTypes(swigCPtr), true);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual bool isSupported(WhiteBalanceTypeProxy whiteBalanceType) {
    bool ret = NativeMethods.ICaptureParameterWhiteBalanceProxy_isSupported(swigCPtr, (int)whiteBalanceType);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual WhiteBalanceTypeProxy getWhiteBalanceType() {
    WhiteBalanceTypeProxy ret = (WhiteBalanceTypeProxy)NativeMethods.ICaptureParameterWhiteBalanceProxy_getWhiteBalanceType(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual void setWhiteBalanceType(WhiteBalanceTypeProxy whiteBalanceType) {
    NativeMethods.ICaptureParameterWhiteBalanceProxy_setWhiteBalanceType(swigCPtr, (int)whiteBalanceType);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

}

}
