/*
 * Wraps a native frame object through a HandleRef and forwards each query to the native library,
 * turning any pending native error into a thrown managed exception after the call returns. Derived
 * frame wrappers keep their own pointer and share the ownership flag defined here. The static
 * getFrame helpers turn a base frame into a typed wrapper and return null when the native side
 * yields a zero pointer.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {
using System;
using System.Runtime.InteropServices;

public class IFrameProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; derived Dispose methods clear it so the
  /// delete happens once.
  /// </summary>
  protected bool swigCMemOwn;

  public IFrameProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper reachable for the garbage collector while native calls use the
    // pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IFrameProxy obj) {
    // Null maps to a zero handle, so null can be passed straight to native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFrameProxy() {
    // Finalization reuses Dispose, so an owned native object is freed even without an explicit
    // Dispose.
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IFrameProxy(swigCPtr);
        }
        // Zeroing the handle makes any later Dispose call skip the delete.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(System.Object obj) {
    bool ret = false;
    var temp = obj as IFrameProxy;
    if (temp != null)
    {
       // Equality means the same native pointer, not equal frame contents; equals asks the native
       // side instead.
       ret = (temp.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    
    return ret;
  }

  public override int GetHashCode() {
    // The cast keeps the low 32 bits, so a handle of 0x100000005 hashes to 5.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual bool equals(IFrameProxy frame) {
    bool ret = TorvaDorCommonPINVOKE.IFrameProxy_equals(swigCPtr, IFrameProxy.getCPtr(frame));
    // A pending native error is raised only after the call returns, and the native result is then
    // discarded.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual FrameTypeProxy getFrameType() {
    // The native integer code is cast straight to the enum, with no range check.
    FrameTypeProxy ret = (FrameTypeProxy)TorvaDorCommonPINVOKE.IFrameProxy_getFrameType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getNumberOfVertices() {
    int ret = TorvaDorCommonPINVOKE.IFrameProxy_getNumberOfVertices(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IFrameProxy clone() {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IFrameProxy_clone(swigCPtr);
    // The clone is owned, so disposing it deletes the native copy; a zero pointer yields null.
    IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new IFrameProxy(cPtr, true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IFrameBoundsProxy getFrameBounds(IFrameProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IFrameProxy_getFrameBounds(IFrameProxy.getCPtr(iObj));
    // The result is not owned, so disposing it never deletes native memory; a zero pointer from
    // the native call gives null.
    IFrameBoundsProxy ret = (cPtr == IntPtr.Zero) ? null : new IFrameBoundsProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IFrameVerticalLimitsProxy getFrameVerticalLimits(IFrameProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IFrameProxy_getFrameVerticalLimits(IFrameProxy.getCPtr(iObj));
    IFrameVerticalLimitsProxy ret = (cPtr == IntPtr.Zero) ? null : new IFrameVerticalLimitsProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IFrameRectangularProxy getFrameRectangular(IFrameProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IFrameProxy_getFrameRectangular(IFrameProxy.getCPtr(iObj));
    IFrameRectangularProxy ret = (cPtr == IntPtr.Zero) ? null : new IFrameRectangularProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IFramePolygonalProxy getFramePolygonal(IFrameProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IFrameProxy_getFramePolygonal(IFrameProxy.getCPtr(iObj));
    IFramePolygonalProxy ret = (cPtr == IntPtr.Zero) ? null : new IFramePolygonalProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IFrameRingProxy getFrameRing(IFrameProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IFrameProxy_getFrameRing(IFrameProxy.getCPtr(iObj));
    IFrameRingProxy ret = (cPtr == IntPtr.Zero) ? null : new IFrameRingProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IFrameFullProxy getFrameFull(IFrameProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IFrameProxy_getFrameFull(IFrameProxy.getCPtr(iObj));
    IFrameFullProxy ret = (cPtr == IntPtr.Zero) ? null : new IFrameFullProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IFrameDomeProxy getFrameDome(IFrameProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IFrameProxy_getFrameDome(IFrameProxy.getCPtr(iObj));
    IFrameDomeProxy ret = (cPtr == IntPtr.Zero) ? null : new IFrameDomeProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same pattern as the other getFrame helpers; a null iObj is passed as a zero
  /// pointer.
  /// </summary>
  public static IFrameAreaProxy getFrameArea(IFrameProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IFrameProxy_getFrameArea(IFrameProxy.getCPtr(iObj));
    IFrameAreaProxy ret = (cPtr == IntPtr.Zero) ? null : new IFrameAreaProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
