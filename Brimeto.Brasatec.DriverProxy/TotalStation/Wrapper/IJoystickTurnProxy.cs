/*
 * Wraps a native joystick turn, reports its kind and gives access to it as a variable-direction or
 * preset-direction turn. getJoystickTurnType returns the kind as a JoystickTurnTypeProxy. The two
 * static getters ask native code for the matching view and wrap it without taking ownership. This
 * class is also the base of both turn wrappers, whose Dispose methods call this one after clearing
 * the shared ownership flag.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class IJoystickTurnProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Shared with derived wrappers, which clear it before deleting the native object so that this
  /// class's Dispose does not delete it again.
  /// </summary>
  protected bool swigCMemOwn;

  internal IJoystickTurnProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IJoystickTurnProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IJoystickTurnProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IJoystickTurnProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IJoystickTurnProxy) {
      IntPtr tmp = (obj as IJoystickTurnProxy).swigCPtr.Handle;
      equal = (this.swigCPtr.Handle.ToInt64() == tmp.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// An unchecked cast, so a native value with no matching enum member still comes through.
  /// </summary>
  public virtual JoystickTurnTypeProxy getJoystickTurnType() {
    int ret = NativeMethods.IJoystickTurnProxy_getJoystickTurnType(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return (JoystickTurnTypeProxy)ret;
  }

  /// <summary>
  /// Returns null when native code gives back a zero pointer. The wrapper is non-owning, so
  /// disposing it does not delete the native object. getJoystickTurnPresetDirection below works the
  /// same way.
  /// </summary>
  public static IJoystickTurnVariableDirectionProxy getJoystickTurnVariableDirection(IJoystickTurnProxy iObj) {
    IntPtr cPtr = NativeMethods.IJoystickTurnProxy_getJoystickTurnVariableDirection(IJoystickTurnProxy.GetHandle(iObj));
    IJoystickTurnVariableDirectionProxy ret = (cPtr == IntPtr.Zero) ? null : new IJoystickTurnVariableDirectionProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static IJoystickTurnPresetDirectionProxy getJoystickTurnPresetDirection(IJoystickTurnProxy iObj) {
    IntPtr cPtr = NativeMethods.IJoystickTurnProxy_getJoystickTurnPresetDirection(IJoystickTurnProxy.GetHandle(iObj));
    IJoystickTurnPresetDirectionProxy ret = (cPtr == IntPtr.Zero) ? null : new IJoystickTurnPresetDirectionProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
