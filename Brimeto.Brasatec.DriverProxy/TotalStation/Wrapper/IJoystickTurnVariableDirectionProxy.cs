/*
 * Wraps the native variable-direction joystick turn, which exposes separate horizontal and
 * vertical speeds and a maximum speed. Like the preset wrapper, it keeps its own native pointer
 * while the IJoystickTurnProxy base holds the upcast one. Each getter and setter is a single
 * native call followed by the pending-exception check.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class IJoystickTurnVariableDirectionProxy : IJoystickTurnProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer for its own calls; this class keeps the original cPtr for the
  /// speed calls below.
  /// </summary>
  internal IJoystickTurnVariableDirectionProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IJoystickTurnVariableDirectionProxySWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IJoystickTurnVariableDirectionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IJoystickTurnVariableDirectionProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only while the inherited flag is set, and clears the flag first.
  /// That way the following base.Dispose just zeroes its handle and does not delete the object
  /// again.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IJoystickTurnVariableDirectionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Compares this class's pointer, not the upcast pointer held by the base.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IJoystickTurnVariableDirectionProxy) {
      IntPtr tmp = (obj as IJoystickTurnVariableDirectionProxy).swigCPtr.Handle;
      equal = (this.swigCPtr.Handle.ToInt64() == tmp.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getHorizontalSpeed() {
    double ret = NativeMethods.IJoystickTurnVariableDirectionProxy_getHorizontalSpeed(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The speed goes to native code unchanged, with no range check on this side; any error native
  /// code records is thrown after the call.
  /// </summary>
  public virtual void setHorizontalSpeed(double speed) {
    NativeMethods.IJoystickTurnVariableDirectionProxy_setHorizontalSpeed(swigCPtr, speed);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual double getVerticalSpeed() {
    double ret = NativeMethods.IJoystickTurnVariableDirectionProxy_getVerticalSpeed(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Same pattern as setHorizontalSpeed: the value is passed through unchecked and any native error
  /// is thrown afterwards.
  /// </summary>
  public virtual void setVerticalSpeed(double speed) {
    NativeMethods.IJoystickTurnVariableDirectionProxy_setVerticalSpeed(swigCPtr, speed);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual double getMaximumSpeed() {
    double ret = NativeMethods.IJoystickTurnVariableDirectionProxy_getMaximumSpeed(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
