/*
 * Wraps a native pair of horizontal and vertical angles, so managed code can create one, copy it,
 * apply offsets through add, read both angles, and call isValid and invalidate. Each method passes
 * the held handle to TorvaDorCommonPINVOKE and then rethrows any exception the native side left
 * pending. Equality and hashing use the native address. The native object is deleted by Dispose or
 * the finalizer only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Common;

namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

public class SphericalAnglesProxy : IDisposable {
  /// <summary>
  /// Native address of the angle object; HandleRef keeps this wrapper alive while a native call is
  /// using it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag; when false, Dispose only forgets the address and never deletes the native
  /// object.
  /// </summary>
  protected bool swigCMemOwn;
  
  public SphericalAnglesProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(SphericalAnglesProxy obj) {
    // Null maps to a zero handle, which is what the copy constructor hands to native code when
    // given null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SphericalAnglesProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag before the delete call ensures a repeated Dispose cannot reach the
        // native delete again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_SphericalAnglesProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called on every Dispose, so the finalizer does not run later for an object the caller
      // already disposed.
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // Compares native addresses, so two wrappers around one native object are equal even if they
    // were created separately.
    if (obj is SphericalAnglesProxy) {
      equal = (SphericalAnglesProxy.getCPtr((SphericalAnglesProxy)obj).Handle.ToInt64() == SphericalAnglesProxy.getCPtr(this).Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // The address is truncated to int; wrappers that are equal by Equals share a hash.
    return (int)SphericalAnglesProxy.getCPtr(this).Handle.ToInt64();
  }

  public void add(double horizontalOffset, double verticalOffset) {
    // Returns nothing to managed code, so any effect of the offsets lives in the native object
    // behind this handle.
    TorvaDorCommonPINVOKE.SphericalAnglesProxy_add(swigCPtr, horizontalOffset, verticalOffset);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native object is created first, then handed to the owning constructor above; a pending
  /// native error is thrown before the caller gets the wrapper.
  /// </summary>
  public SphericalAnglesProxy(double horizontalAngle, double verticalAngle) : this(TorvaDorCommonPINVOKE.new_SphericalAnglesProxy__SWIG_0(horizontalAngle, verticalAngle), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getHorizontalAngle() {
    double ret = TorvaDorCommonPINVOKE.SphericalAnglesProxy_getHorizontalAngle(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double getVerticalAngle() {
    double ret = TorvaDorCommonPINVOKE.SphericalAnglesProxy_getVerticalAngle(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isValid() {
    bool ret = TorvaDorCommonPINVOKE.SphericalAnglesProxy_isValid(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void invalidate() {
    TorvaDorCommonPINVOKE.SphericalAnglesProxy_invalidate(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The starting angles and validity of a default object are decided by the parameterless native
  /// constructor.
  /// </summary>
  public SphericalAnglesProxy() : this(TorvaDorCommonPINVOKE.new_SphericalAnglesProxy__SWIG_1(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Produces a separate native object owned by this wrapper, so disposing the source does not
  /// affect the copy.
  /// </summary>
  public SphericalAnglesProxy(SphericalAnglesProxy copyMe) : this(TorvaDorCommonPINVOKE.new_SphericalAnglesProxy__SWIG_2(SphericalAnglesProxy.getCPtr(copyMe)), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
