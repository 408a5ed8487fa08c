/*
 * Wraps a native display element behind a managed handle and forwards each query to NativeMethods.
 * After every native call it checks for an error the native side left pending and rethrows it as a
 * managed exception. Dispose, which the finalizer also reaches, deletes the native object only
 * while the ownership flag is set, then zeroes the handle. The static getters narrow a general
 * element to its text or bitmap form.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class IDisplayElementProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so a subclass Dispose can clear it first; this Dispose then only zeroes the handle
  /// and does not delete the object a second time.
  /// </summary>
  protected bool swigCMemOwn;

  internal IDisplayElementProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IDisplayElementProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDisplayElementProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete so that a repeated Dispose, serialized by the
          // lock, cannot free the same native object twice.
          swigCMemOwn = false;
          NativeMethods.delete_IDisplayElement(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IDisplayElementProxy) {
      equal = (((IDisplayElementProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
     // Keeps only the low 32 bits of the handle, so 0x100000010 hashes to 16; equal handles still
     // give equal hashes, as Equals requires.
     return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual RectangleProxy getBounds() {
    RectangleProxy ret = new RectangleProxy(NativeMethods.IDisplayElement_getBounds(swigCPtr), true);
    // Native errors are recorded rather than thrown, so this check must follow the call directly
    // for the error to surface here.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual DisplayElementTypeProxy getDisplayElementType() {
    DisplayElementTypeProxy ret = (DisplayElementTypeProxy)NativeMethods.IDisplayElement_getDisplayElementType(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static IDisplayElementTextProxy getDisplayElementText(IDisplayElementProxy iObj) {
    IntPtr cPtr = NativeMethods.IDisplayElement_getDisplayElementText(IDisplayElementProxy.GetHandleRef(iObj));
    // A zero pointer yields null, meaning the element is not of that kind; otherwise the wrapper
    // is built with ownership false, so disposing it never deletes the native object.
    IDisplayElementTextProxy ret = (cPtr == IntPtr.Zero) ? null : new IDisplayElementTextProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static IDisplayElementBitmapProxy getDisplayElementBitmap(IDisplayElementProxy iObj) {
    IntPtr cPtr = NativeMethods.IDisplayElement_getDisplayElementBitmap(IDisplayElementProxy.GetHandleRef(iObj));
    IDisplayElementBitmapProxy ret = (cPtr == IntPtr.Zero) ? null : new IDisplayElementBitmapProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
