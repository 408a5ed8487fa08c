/*
 * Managed wrapper around a native observation container, holding its address and a flag saying
 * whether this wrapper must free it. Each constructor and method calls into native code and then
 * throws any exception a native callback left pending, so native errors surface before the result
 * is used.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class TSObservationContainerProxy :  IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; wrappers built with false only borrow the
  /// pointer.
  /// </summary>
  protected bool swigCMemOwn;

  internal TSObservationContainerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(TSObservationContainerProxy obj) {
    // A null wrapper becomes a zero pointer, so native code receives a null object instead of the
    // call failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TSObservationContainerProxy() {
    Dispose();
  }

  /// <summary>
  /// Safe to repeat: the first call frees the native object only when it is owned, then zeroes the
  /// handle, so later calls, including the finalizer, find nothing to delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeMethods.delete_CSharpGeneratedTotalStation_TSObservationContainerProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);  // PRQA S 1065
    }
  }

  /// <summary>
  /// Compares native addresses, so two wrappers over the same native object are equal even when
  /// they are different managed objects.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is TSObservationContainerProxy) {
      IntPtr otherCPtr = ((TSObservationContainerProxy)obj).swigCPtr.Handle;
      equal = (swigCPtr.Handle.ToInt64() == otherCPtr.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // Keeps only the low 32 bits of the address: 0x100000010 becomes 0x10.
    return (int)swigCPtr.Handle.ToInt64();
  }


  public TSObservationContainerProxy(IObservationVector observations) : this(NativeMethods.CSharpGeneratedTotalStation_TSObservationContainerProxy___SWIG_0(IObservationVector.GetNativeHandle(observations)), true) { // PRQA S 3505,3513,4019,4403,4500,4576
    if ( NativeMethods.PendingException.HasPendingException ) { // PRQA S 0047
      throw NativeMethods.PendingException.TakePendingException();
    }
  }

  public TSObservationContainerProxy() : this(NativeMethods.CSharpGeneratedTotalStation_TSObservationContainerProxy___SWIG_1(), true) { // PRQA S 3505,4019,4403,4500,4576
    if ( NativeMethods.PendingException.HasPendingException ) { // PRQA S 0047
      throw NativeMethods.PendingException.TakePendingException();
    }
  }

  public IObservationVector getObservations() { // PRQA S 4277
    // The returned vector is marked as owned, so disposing it frees the native data it points to.
    IObservationVector ret = new IObservationVector(NativeMethods.CSharpGeneratedTotalStation_TSObservationContainerProxy_getObservations(swigCPtr), true);
    if ( NativeMethods.PendingException.HasPendingException ) { // PRQA S 0047
      throw NativeMethods.PendingException.TakePendingException();
    }
    return ret;
  }

  /// <summary>
  /// Copies copyMe on the native side; a null copyMe is passed as a zero pointer.
  /// </summary>
  public TSObservationContainerProxy(TSObservationContainerProxy copyMe) : this(NativeMethods.CSharpGeneratedTotalStation_TSObservationContainerProxy___SWIG_2(TSObservationContainerProxy.GetHandle(copyMe)), true) { // PRQA S 3505,3513,4019,4403,4500,4576
    if ( NativeMethods.PendingException.HasPendingException ) { // PRQA S 0047
      throw NativeMethods.PendingException.TakePendingException();
    }
  }
}
}
