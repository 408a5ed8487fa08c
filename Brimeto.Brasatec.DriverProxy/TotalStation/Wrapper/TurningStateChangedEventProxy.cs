/*
 * Managed wrapper around a native event that carries a turning state, built from and read back as
 * the TurningStateProxy enum. Disposal and equality follow the native address and the ownership
 * flag. Each native call is followed by a check for an exception left pending by a callback.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class TurningStateChangedEventProxy :  IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TurningStateChangedEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(TurningStateChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TurningStateChangedEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The native object is deleted at most once, and only when this wrapper owns it; afterwards
      // the handle is zero.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeMethods.delete_CSharpGeneratedTotalStation_TurningStateChangedEventProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);  // PRQA S 1065
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is TurningStateChangedEventProxy) {
      IntPtr otherCPtr = ((TurningStateChangedEventProxy)obj).swigCPtr.Handle;
      equal = (swigCPtr.Handle.ToInt64() == otherCPtr.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // Truncates the 64-bit address to its low 32 bits.
    return (int)swigCPtr.Handle.ToInt64();
  }


  /// <summary>
  /// The enum crosses to native code as its underlying int.
  /// </summary>
  public TurningStateChangedEventProxy(TurningStateProxy turningState) : this(NativeMethods.CSharpGeneratedTotalStation_TurningStateChangedEventProxy___SWIG_1((int)turningState), true) { // PRQA S 3505,3513,4019,4403,4500,4576
    if ( NativeMethods.PendingException.HasPendingException ) { // PRQA S 0047
      throw NativeMethods.PendingException.TakePendingException();
    }
  }

  public TurningStateProxy getTurningState() { // PRQA S 4277
    int ret = NativeMethods.CSharpGeneratedTotalStation_TurningStateChangedEventProxy_getTurningState(swigCPtr);
    if ( NativeMethods.PendingException.HasPendingException ) { // PRQA S 0047
      throw NativeMethods.PendingException.TakePendingException();
    }
    // Casting back does not check the value, so an int with no matching TurningStateProxy member
    // is still returned as that enum type.
    return (TurningStateProxy)ret;
  }
}
}
