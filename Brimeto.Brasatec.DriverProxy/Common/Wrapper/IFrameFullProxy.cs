/*
 * Wraps a native full-frame object behind a HandleRef and adds only its own pointer, its own
 * native delete on Dispose, and pointer-based equality to the IFrameProxy base.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {
using System;
using System.Runtime.InteropServices;

public class IFrameFullProxy : IFrameProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer, while this object keeps the original pointer for its own
  /// delete call.
  /// </summary>
  public IFrameFullProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IFrameFullProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IFrameFullProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFrameFullProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the shared flag before deleting stops base.Dispose from deleting the same
        // native object again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IFrameFullProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(System.Object obj) {
    bool ret = false;
    var temp = obj as IFrameFullProxy;
    if (temp != null)
    {
       ret = (temp.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    
    return ret;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
}
}
