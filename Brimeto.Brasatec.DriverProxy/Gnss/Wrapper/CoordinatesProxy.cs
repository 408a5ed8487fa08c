/*
 * Holds a native coordinate record, made of latitude, longitude and height, behind a managed
 * handle. The record is created natively by one of two constructors and read through three
 * getters. Each getter calls NativeGnss and then rethrows any pending native error. Equality and
 * hashing compare native addresses, so two wrappers holding the same numbers in separate native
 * records are not equal.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class CoordinatesProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set to true by both public constructors, so Dispose deletes the native coordinates they made.
  /// </summary>
  protected bool swigCMemOwn;

  internal CoordinatesProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(CoordinatesProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CoordinatesProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Once the handle is zeroed, repeated calls, including the one from the finalizer, skip the
      // native delete.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_CoordinatesProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj)
  {
      var otherSrc = obj as CoordinatesProxy;
      if (otherSrc == null)
      {
          return false;
      }
      // Compares native addresses, not the latitude, longitude or height values.
      return ((CoordinatesProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    // Truncating the address to int keeps equal addresses hashing alike.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public CoordinatesProxy(double latitude, double longitude, double height) : this(NativeGnss.CSharp_new_CoordinatesProxy__SWIG_0(latitude, longitude, height), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  /// <summary>
  /// Builds a separate owned native record from the handle of assignMe. A null argument becomes a
  /// zero handle.
  /// </summary>
  public CoordinatesProxy(CoordinatesProxy assignMe) : this(NativeGnss.CSharp_new_CoordinatesProxy__SWIG_1(CoordinatesProxy.GetHandleRef(assignMe)), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public double getLongitude() {
    // The value is returned only if no native error is pending after the call.
    double ret = NativeGnss.CSharp_CoordinatesProxy_getLongitude(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public double getLatitude() {
    double ret = NativeGnss.CSharp_CoordinatesProxy_getLatitude(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public double getHeight() {
    double ret = NativeGnss.CSharp_CoordinatesProxy_getHeight(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
