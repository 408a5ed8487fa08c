/*
 * Wraps a native rectangular frame defined by two opposite corners given as HaVaAngles values.
 * Disposal and pointer equality follow the IFrameProxy pattern, while the corner accessors work on
 * this object's own pointer rather than the base's upcast one.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {
using System;
using System.Runtime.InteropServices;

public class IFrameRectangularProxy : IFrameProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base is built from the upcast pointer and holds the ownership flag; this object stores the
  /// original pointer for its own calls.
  /// </summary>
  public IFrameRectangularProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IFrameRectangularProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IFrameRectangularProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFrameRectangularProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The shared flag is cleared before the delete, so base.Dispose sees it as false and skips
        // a second delete.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IFrameRectangularProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(System.Object obj) {
    bool ret = false;
    var temp = obj as IFrameRectangularProxy;
    if (temp != null)
    {
       ret = (temp.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    
    return ret;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual HaVaAnglesProxy getUpperLeftCorner() {
    // The corner wrapper is not owned, so disposing it frees nothing; it is created even if the
    // native call returns a zero pointer.
    HaVaAnglesProxy ret = new HaVaAnglesProxy(TorvaDorCommonPINVOKE.IFrameRectangularProxy_getUpperLeftCorner(swigCPtr), false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual HaVaAnglesProxy getLowerRightCorner() {
    HaVaAnglesProxy ret = new HaVaAnglesProxy(TorvaDorCommonPINVOKE.IFrameRectangularProxy_getLowerRightCorner(swigCPtr), false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setOppositeCorners(HaVaAnglesProxy upperLeft, HaVaAnglesProxy lowerRight) {
    // Both corners are set in one native call; a null argument is passed as a zero pointer.
    TorvaDorCommonPINVOKE.IFrameRectangularProxy_setOppositeCorners(swigCPtr, HaVaAnglesProxy.getCPtr(upperLeft), HaVaAnglesProxy.getCPtr(lowerRight));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
