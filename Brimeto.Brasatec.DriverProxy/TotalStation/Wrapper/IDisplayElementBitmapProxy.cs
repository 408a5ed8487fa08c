/*
 * Wraps a native bitmap display element as an IDisplayElementProxy subtype. It reports the largest
 * bitmap width and height and the stream length, accepts the bitmap as a byte stream, and gets or
 * sets the point where the bitmap starts. Points cross the boundary as PointProxy objects: they
 * are passed in by their native pointer and returned as new wrappers. Each native call is followed
 * by a check that rethrows any exception the native side left pending.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class IDisplayElementBitmapProxy : IDisplayElementProxy {
  private HandleRef swigCPtr;

  internal IDisplayElementBitmapProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.CSharp_IDisplayElementBitmapProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IDisplayElementBitmapProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDisplayElementBitmapProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.CSharp_delete_IDisplayElementBitmapProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IDisplayElementBitmapProxy) {
      IDisplayElementBitmapProxy cObj = (IDisplayElementBitmapProxy)obj;
      equal = (swigCPtr.Handle.ToInt64() == cObj.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual int getMaxBitmapWidth() {
    int ret = NativeMethods.CSharp_IDisplayElementBitmapProxy_getMaxBitmapWidth(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual int getMaxBitmapHeight() {
    int ret = NativeMethods.CSharp_IDisplayElementBitmapProxy_getMaxBitmapHeight(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual int getStreamLength() {
    int ret = NativeMethods.CSharp_IDisplayElementBitmapProxy_getStreamLength(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setStream(byte[] stream) {
    // The array and its Length are passed together, so the native side receives the exact byte
    // count. A null array throws NullReferenceException at stream.Length before any native call is
    // made.
    NativeMethods.CSharp_IDisplayElementBitmapProxy_setStream(swigCPtr, stream, stream.Length);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual PointProxy getStartPoint() {
    // The returned PointProxy is created with ownership true, the opposite of the non-owning
    // wrapper that getCollimationErrorCalibration returns.
    PointProxy ret = new PointProxy(NativeMethods.CSharp_IDisplayElementBitmapProxy_getStartPoint(swigCPtr), true);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setStartPoint(PointProxy point) {
    // Only the native pointer of point is passed, taken through PointProxy.GetCPtr.
    NativeMethods.CSharp_IDisplayElementBitmapProxy_setStartPoint(swigCPtr, PointProxy.GetCPtr(point));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

}

}
