namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native pair of horizontal and vertical angles.
/// </summary>
public class HaVaAnglesProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose frees the native pair. Pass false for pointers that are
  /// owned elsewhere.
  /// </summary>
  public HaVaAnglesProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(HaVaAnglesProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HaVaAnglesProxy() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the delete, so a second Dispose or the finalizer never frees the
  /// pair twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_HaVaAnglesProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a native pair that this wrapper owns and frees on Dispose or finalization. A pending
  /// native error is thrown after construction.
  /// </summary>
  public HaVaAnglesProxy(double horizontalAngle, double verticalAngle) : this(TorvaDorCommonPINVOKE.new_HaVaAnglesProxy(horizontalAngle, verticalAngle), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getHorizontalAngle() {
    double ret = TorvaDorCommonPINVOKE.HaVaAnglesProxy_getHorizontalAngle(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double getVerticalAngle() {
    double ret = TorvaDorCommonPINVOKE.HaVaAnglesProxy_getVerticalAngle(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
