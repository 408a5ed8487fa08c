/*
 * Wraps a native capture object, reporting its capture type and producing native copies through
 * clone. Ownership, disposal, equality and error checks follow the same pattern as the capture
 * parameter wrappers.
 */
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class ICaptureProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ICaptureProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ICaptureProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

   public override bool Equals(System.Object obj) {
            // Equality compares native addresses, so two separate wrappers around the same native
            // capture are equal.
            bool equal = false;
            if (obj is ICaptureProxy)
                equal = (((ICaptureProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
            return equal;
        }
        
        public override int GetHashCode() {
            return (int)this.swigCPtr.Handle.ToInt64();
        }

  public virtual CaptureTypeProxy getCaptureType() {
    CaptureTypeProxy ret = (CaptureTypeProxy)NativeMethods.ICaptureProxy_getCaptureType(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual ICaptureProxy clone() {
    IntPtr cPtr = NativeMethods.ICaptureProxy_clone(swigCPtr);
    // A zero pointer from the native clone yields null. Otherwise the copy is wrapped with
    // ownership, so disposing or finalizing the clone frees the copy without touching this object.
    ICaptureProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureProxy(cPtr, true);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

}

}
