/*
 * Adds start-point and text access to a display element that the native side exposes as text. The
 * proxy keeps its own pointer to the text object, while the base class receives the upcast pointer
 * to the general element. Dispose deletes the text object if it is owned, clears the shared
 * ownership flag, then calls the base Dispose, so the native object is deleted at most once.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class IDisplayElementTextProxy : IDisplayElementProxy {
  /// <summary>
  /// Separate from the base class's private handle; it holds the pointer before the upcast, which
  /// the text-specific native calls expect.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Converts the pointer for the base class while this instance keeps the original, so the two
  /// fields can hold different addresses for the same object.
  /// </summary>
  internal IDisplayElementTextProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IDisplayElementText_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetTextHandleRef(IDisplayElementTextProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDisplayElementTextProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag here makes the base Dispose skip its own delete and only zero its
          // handle.
          swigCMemOwn = false;
          NativeMethods.delete_IDisplayElementText(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IDisplayElementTextProxy) {
      equal = (((IDisplayElementTextProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
     return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual PointProxy getStartPoint() {
    // The returned point is wrapped with ownership true, unlike the non-owning wrappers from the
    // base class's static getters.
    PointProxy ret = new PointProxy(NativeMethods.IDisplayElementText_getStartPoint(swigCPtr), true);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setStartPoint(PointProxy point) {
    // The point's native pointer is passed to the native setter.
    NativeMethods.IDisplayElementText_setStartPoint(swigCPtr, PointProxy.GetCPtr(point));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual string getText() {
    string ret = NativeMethods.IDisplayElementText_getText(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setText(string text) {
    NativeMethods.IDisplayElementText_setText(swigCPtr, text);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

}

}
