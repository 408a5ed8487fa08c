/*
 * Wraps a native container of GNSS observations and hands its observations back as a vector
 * wrapper. The container can be built empty, from an observation vector, or as a copy of another
 * container. Each constructor creates the native object and takes ownership of it. Each native
 * call is followed by a check that rethrows any pending native exception.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class GNSSObservationContainerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal GNSSObservationContainerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null becomes a zero handle, which the copy constructor passes to native code when copyMe is
  /// null.
  /// </summary>
  internal static HandleRef GetObservationContainerHandle(GNSSObservationContainerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GNSSObservationContainerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeGnss.CSharp_delete_GNSSObservationContainerProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is GNSSObservationContainerProxy)
      equal = (((GNSSObservationContainerProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Only the vector's raw pointer is passed to native code. The managed vector wrapper is not kept
  /// by this container.
  /// </summary>
  public GNSSObservationContainerProxy(IGNSSObservationVector observations) : this(NativeGnss.CSharp_new_GNSSObservationContainerProxy__SWIG_0(IGNSSObservationVector.getCPtr(observations)), true) {
  if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public GNSSObservationContainerProxy() : this(NativeGnss.CSharp_new_GNSSObservationContainerProxy__SWIG_1(), true) {
  if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public IGNSSObservationVector getObservations() {
    // The returned pointer is wrapped with the ownership flag set to true, the flag these wrappers
    // use for objects they must delete. The caller should therefore dispose the result separately
    // from the container.
    IGNSSObservationVector ret = new IGNSSObservationVector(NativeGnss.CSharp_GNSSObservationContainerProxy_getObservations(swigCPtr), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Native code copies copyMe, and the new wrapper owns that copy independently of the source.
  /// </summary>
  public GNSSObservationContainerProxy(GNSSObservationContainerProxy copyMe) : this(NativeGnss.CSharp_new_GNSSObservationContainerProxy__SWIG_2(GNSSObservationContainerProxy.GetObservationContainerHandle(copyMe)), true) {
  if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
