/*
 * Wraps a native record of a tectonic plate with a distance and an inside flag, each readable and
 * writable through a get and set pair. Every accessor forwards swigCPtr to a matching NativeGnss
 * call and then throws any exception NativeGnss holds as pending, so a failed native call surfaces
 * as a managed exception. Instances made by the public constructors own their native memory, which
 * Dispose or the finalizer deletes once. Equals and GetHashCode compare native addresses.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class TectonicPlateInfoProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TectonicPlateInfoProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(TectonicPlateInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TectonicPlateInfoProxy() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the delete and the handle zeroed after, so repeated Dispose calls
  /// or a later finalizer run do nothing more; SuppressFinalize stops the finalizer once Dispose
  /// has run.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_TectonicPlateInfoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Identity is by native address: two wrappers over different objects with equal plate, distance
  /// and inside values are not equal.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is TectonicPlateInfoProxy) {
      IntPtr otherCPtr = ((TectonicPlateInfoProxy)obj).swigCPtr.Handle;
      equal = (otherCPtr.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The parameterless form leaves the field values to the native default constructor.
  /// </summary>
  public TectonicPlateInfoProxy() : this(NativeGnss.CSharp_new_TectonicPlateInfoProxy__SWIG_0(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  /// <summary>
  /// The plate enum is passed as its int value; distance and inside go through unchanged.
  /// </summary>
  public TectonicPlateInfoProxy(TectonicPlateProxy tectonicPlate, double distance, bool inside) : this(NativeGnss.CSharp_new_TectonicPlateInfoProxy__SWIG_1((int)tectonicPlate, distance, inside), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public TectonicPlateProxy getTectonicPlate() {
    // No check is made that the returned int names a TectonicPlateProxy member.
    TectonicPlateProxy ret = (TectonicPlateProxy)NativeGnss.CSharp_TectonicPlateInfoProxy_getTectonicPlate(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public void setTectonicPlate(TectonicPlateProxy tectonicPlate) {
    NativeGnss.CSharp_TectonicPlateInfoProxy_setTectonicPlate(swigCPtr, (int)tectonicPlate);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public bool getInside() {
    bool ret = NativeGnss.CSharp_TectonicPlateInfoProxy_getInside(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public void setInside(bool inside) {
    NativeGnss.CSharp_TectonicPlateInfoProxy_setInside(swigCPtr, inside);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public double getDistance() {
    double ret = NativeGnss.CSharp_TectonicPlateInfoProxy_getDistance(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public void setDistance(double distance) {
    // The value is stored as given; this side enforces no range.
    NativeGnss.CSharp_TectonicPlateInfoProxy_setDistance(swigCPtr, distance);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
