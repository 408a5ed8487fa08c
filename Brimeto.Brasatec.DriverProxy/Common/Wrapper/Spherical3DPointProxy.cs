/*
 * Wraps a native 3D point given as a horizontal angle, a vertical angle and a slope distance, all
 * doubles, and extends the base point proxy. The values are passed and returned unchanged, with no
 * unit conversion or range check here. The three-value constructor creates a native point that
 * this proxy owns. Each getter and setter calls the native function with the stored handle and
 * then rethrows any pending native exception.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class Spherical3DPointProxy : I3DPointProxy {
  internal new HandleRef swigCPtr;

  /// <summary>
  /// The base proxy gets the upcast pointer and the same ownership flag, so both layers refer to
  /// one native object.
  /// </summary>
  public Spherical3DPointProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.Spherical3DPointProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Spherical3DPointProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Spherical3DPointProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // The native delete uses this class's pointer. Clearing swigCMemOwn before deleting means a
      // later call, from the finalizer or from user code, skips the delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_Spherical3DPointProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Base disposal runs inside the same lock, after this layer has released its pointer.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool check = false;
    if (obj is Spherical3DPointProxy) check = this.swigCPtr.Handle.ToInt64() == ((Spherical3DPointProxy)obj).swigCPtr.Handle.ToInt64();
    return check;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public Spherical3DPointProxy(double horizontalAngle, double verticalAngle, double slopeDistance) : this(TorvaDorCommonPINVOKE.new_Spherical3DPointProxy(horizontalAngle, verticalAngle, slopeDistance), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getHorizontalAngle() {
    double ret = TorvaDorCommonPINVOKE.Spherical3DPointProxy_getHorizontalAngle(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Setters write straight into the native object. Any wrapper over the same pointer reads the new
  /// value through its getters.
  /// </summary>
  public void setHorizontalAngle(double horizontalAngle) {
    TorvaDorCommonPINVOKE.Spherical3DPointProxy_setHorizontalAngle(swigCPtr, horizontalAngle);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getVerticalAngle() {
    double ret = TorvaDorCommonPINVOKE.Spherical3DPointProxy_getVerticalAngle(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setVerticalAngle(double verticalAngle) {
    TorvaDorCommonPINVOKE.Spherical3DPointProxy_setVerticalAngle(swigCPtr, verticalAngle);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getSlopeDistance() {
    double ret = TorvaDorCommonPINVOKE.Spherical3DPointProxy_getSlopeDistance(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setSlopeDistance(double slopeDistance) {
    TorvaDorCommonPINVOKE.Spherical3DPointProxy_setSlopeDistance(swigCPtr, slopeDistance);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
