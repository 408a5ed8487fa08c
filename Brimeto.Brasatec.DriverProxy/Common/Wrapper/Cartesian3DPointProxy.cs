/*
 * Wraps a native 3D point whose X and Y handling comes from the 2D point base and whose Z is read
 * and written through native calls. The constructor hands the base an upcast pointer and keeps the
 * unconverted pointer for Z access and deletion. Dispose deletes the native point only while this
 * wrapper owns it, then runs the base teardown.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class Cartesian3DPointProxy : Cartesian2DPointProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted to its 2D view, while swigCPtr keeps the pointer as
  /// passed, which the 3D native functions take.
  /// </summary>
  public Cartesian3DPointProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.Cartesian3DPointProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Cartesian3DPointProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Cartesian3DPointProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // swigCMemOwn comes from the base and is cleared before the delete, so a repeated Dispose
      // skips deletion and base.Dispose already sees it false.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        TorvaDorCommonPINVOKE.delete_Cartesian3DPointProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    Cartesian3DPointProxy p = obj as Cartesian3DPointProxy;

    if (p == null) {
      return false;
    }

    // Equality is by native address, so two distinct wrappers over the same native point compare
    // equal.
    return this.swigCPtr.Handle == p.swigCPtr.Handle;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public Cartesian3DPointProxy(double x, double y, double z) : this(TorvaDorCommonPINVOKE.new_Cartesian3DPointProxy__SWIG_0(x, y, z), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null argument reaches the native copy constructor as a zero pointer through getCPtr.
  /// </summary>
  public Cartesian3DPointProxy(Cartesian3DPointProxy coordinates) : this(TorvaDorCommonPINVOKE.new_Cartesian3DPointProxy__SWIG_1(Cartesian3DPointProxy.getCPtr(coordinates)), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getZ() {
    double ret = TorvaDorCommonPINVOKE.Cartesian3DPointProxy_getZ(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setZ(double z) {
    TorvaDorCommonPINVOKE.Cartesian3DPointProxy_setZ(swigCPtr, z);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
