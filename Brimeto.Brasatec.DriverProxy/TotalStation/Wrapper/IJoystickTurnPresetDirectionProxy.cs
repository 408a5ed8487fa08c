/*
 * Wraps the native preset-direction joystick turn, which reads and writes a direction preset and a
 * speed and reports a maximum speed. One native object is reached through two handles: this
 * class's own pointer, and the upcast pointer held by the IJoystickTurnProxy base. Dispose
 * releases the derived handle first and then the base handle, and both steps use the inherited
 * ownership flag.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class IJoystickTurnPresetDirectionProxy : IJoystickTurnProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the native upcast, which may differ from cPtr,
  /// while this class keeps cPtr for its own native calls.
  /// </summary>
  internal IJoystickTurnPresetDirectionProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IJoystickTurnPresetDirectionProxySWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IJoystickTurnPresetDirectionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IJoystickTurnPresetDirectionProxy() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is the base class field, and it is cleared before the delete. As a result,
  /// base.Dispose only zeroes the base handle and does not delete the same native object a second
  /// time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IJoystickTurnPresetDirectionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Compares this class's own pointer, not the upcast pointer held by the base.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IJoystickTurnPresetDirectionProxy) {
      IntPtr tmp = (obj as IJoystickTurnPresetDirectionProxy).swigCPtr.Handle;
      equal = (this.swigCPtr.Handle.ToInt64() == tmp.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The native integer is cast straight to the enum; C# does not check that cast, so a value with
  /// no matching member passes through unchanged.
  /// </summary>
  public virtual DirectionPresetProxy getDirectionPreset() {
    int ret = NativeMethods.IJoystickTurnPresetDirectionProxy_getDirectionPreset(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return (DirectionPresetProxy)ret;
  }

  /// <summary>
  /// The enum goes to native code as its underlying integer.
  /// </summary>
  public virtual void setDirectionPreset(DirectionPresetProxy directionPreset) {
    NativeMethods.IJoystickTurnPresetDirectionProxy_setDirectionPreset(swigCPtr, (int)directionPreset);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual double getSpeed() {
    double ret = NativeMethods.IJoystickTurnPresetDirectionProxy_getSpeed(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setSpeed(double speed) {
    NativeMethods.IJoystickTurnPresetDirectionProxy_setSpeed(swigCPtr, speed);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual double getMaximumSpeed() {
    double ret = NativeMethods.IJoystickTurnPresetDirectionProxy_getMaximumSpeed(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
