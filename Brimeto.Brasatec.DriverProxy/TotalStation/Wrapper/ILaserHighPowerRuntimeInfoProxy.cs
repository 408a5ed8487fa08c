/*
 * Wraps a native high-power laser runtime-info object as an ILongServiceInfo. On top of the base,
 * it adds only its own handle, disposal, equality and hashing.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class ILaserHighPowerRuntimeInfoProxy : ILongServiceInfo {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer, while this class keeps the original one for Dispose and
  /// Equals.
  /// </summary>
  internal ILaserHighPowerRuntimeInfoProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.ILaserHighPowerRuntimeInfoProxySWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ILaserHighPowerRuntimeInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILaserHighPowerRuntimeInfoProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only while the inherited ownership flag is set, clearing the flag
  /// first, and then hands over to base.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ILaserHighPowerRuntimeInfoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ILaserHighPowerRuntimeInfoProxy) {
      IntPtr tmp = (obj as ILaserHighPowerRuntimeInfoProxy).swigCPtr.Handle;
      equal = (this.swigCPtr.Handle.ToInt64() == tmp.ToInt64());
    }
    return equal;
  }

  /// <summary>
  /// Hashes the low 32 bits of this class's handle, so wrappers that are equal under Equals always
  /// hash alike.
  /// </summary>
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}

}
