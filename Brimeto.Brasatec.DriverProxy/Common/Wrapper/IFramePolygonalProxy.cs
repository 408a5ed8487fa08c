/*
 * Wraps a native polygonal frame and exposes its vertex list as a HaVaAnglesVector. Construction,
 * disposal and pointer equality follow the IFrameProxy pattern. The vertex accessors pass this
 * object's own pointer, not the base's upcast one, to the native calls.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {
using System;
using System.Runtime.InteropServices;

public class IFramePolygonalProxy : IFrameProxy {
  private HandleRef swigCPtr;

  public IFramePolygonalProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IFramePolygonalProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IFramePolygonalProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFramePolygonalProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper frees native memory; turning the shared flag off here keeps
        // base.Dispose from freeing it a second time.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IFramePolygonalProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(System.Object obj) {
    bool ret = false;
    var temp = obj as IFramePolygonalProxy;
    if (temp != null)
    {
       ret = (temp.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    
    return ret;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual HaVaAnglesVector getVertexList() {
    // The returned vector is marked as owned, so disposing or finalizing it frees its native
    // memory; any pending native error is thrown only after it is wrapped.
    HaVaAnglesVector ret = new HaVaAnglesVector(TorvaDorCommonPINVOKE.IFramePolygonalProxy_getVertexList(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setVertexList(HaVaAnglesVector vertexList) {
    // A null vertexList reaches the native call as a zero pointer, because getCPtr maps null to
    // IntPtr.Zero.
    TorvaDorCommonPINVOKE.IFramePolygonalProxy_setVertexList(swigCPtr, HaVaAnglesVector.getCPtr(vertexList));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
