/*
 * Wraps a native event object that carries a measurement state, holding its pointer in a HandleRef
 * and a flag saying whether this wrapper must free it. The public constructor creates the native
 * object and takes ownership, while the internal one wraps an existing pointer with whatever
 * ownership the caller passes. After each native call the code checks for a pending native
 * exception and rethrows it as a managed exception.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class MeasurementStateChangedEventProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must free the native object; Dispose clears it before the delete
  /// call so the object is freed at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal MeasurementStateChangedEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(MeasurementStateChangedEventProxy obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
    // failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MeasurementStateChangedEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.CSharp_delete_MeasurementStateChangedEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    if (obj == null)
      return false;

    MeasurementStateChangedEventProxy measurementstatechangedeventproxy = obj as MeasurementStateChangedEventProxy;
    if (measurementstatechangedeventproxy == null)
      return false;

    // Equality is pointer identity, so two disposed wrappers, both holding zero, also compare
    // equal.
    return ((long)this.swigCPtr.Handle == (long)measurementstatechangedeventproxy.swigCPtr.Handle);
  }

  public override int GetHashCode() {
    // On a 64-bit process only the low 32 bits of the pointer remain, so equal handles always hash
    // alike.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public MeasurementStateChangedEventProxy(MeasurementStateProxy measurementstate) : this(NativeMethods.CSharp_new_MeasurementStateChangedEventProxy((int)measurementstate), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public MeasurementStateProxy getMeasurementState() {
    MeasurementStateProxy ret = (MeasurementStateProxy)NativeMethods.CSharp_MeasurementStateChangedEventProxy_getMeasurementState(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
