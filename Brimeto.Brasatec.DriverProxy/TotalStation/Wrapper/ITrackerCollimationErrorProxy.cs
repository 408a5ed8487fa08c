/*
 * Wraps a native tracker collimation error as a subclass of the collimation error wrapper and adds
 * no calls of its own. It keeps its typed pointer beside the upcast one the base holds, and it
 * compares and hashes by that pointer.
 */
using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class ITrackerCollimationErrorProxy : ICollimationErrorProxy {
  private HandleRef swigCPtr;

  internal ITrackerCollimationErrorProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.CSharp_ITrackerCollimationErrorProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativeHandle(ITrackerCollimationErrorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITrackerCollimationErrorProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // With the flag reset here, base.Dispose only clears its pointer, so the native object
          // is deleted once.
          swigCMemOwn = false;
          NativeMethods.CSharp_delete_ITrackerCollimationErrorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    ITrackerCollimationErrorProxy other = obj as ITrackerCollimationErrorProxy;
    if (other == null)
      return false;

    return (this.swigCPtr.Handle.ToInt64() == ((ITrackerCollimationErrorProxy)obj).swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode ()
  {
      return (int) swigCPtr.Handle.ToInt64();
  }

}

}
