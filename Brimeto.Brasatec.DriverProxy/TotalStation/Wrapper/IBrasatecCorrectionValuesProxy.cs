namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps the native correction values interface.
/// </summary>
public class IBrasatecCorrectionValuesProxy : IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  public IBrasatecCorrectionValuesProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IBrasatecCorrectionValuesProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBrasatecCorrectionValuesProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecCorrectionValuesProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the release, so a repeated Dispose or a later finalizer run
        // never frees the native object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IBrasatecCorrectionValuesProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual IInstrumentErrorProxy getError(CorrectionValueTypeProxy type) {
    IntPtr cPtr = NativeMethods.IBrasatecCorrectionValuesProxy_getError(swigCPtr, (int)type);
    // The error proxy does not own its native object, so disposing it frees nothing. A zero
    // pointer gives null.
    IInstrumentErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new IInstrumentErrorProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static IBrasatecCorrectionValuesProxy getBrasatecCorrectionValues(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeMethods.IBrasatecCorrectionValuesProxy_getBrasatecCorrectionValues(IBrasatecInterfaceProxy.getCPtr(iObj));
    // The returned proxy borrows the native object from iObj and never frees it. A zero pointer
    // gives null.
    IBrasatecCorrectionValuesProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecCorrectionValuesProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
