/*
 * Wraps a native level-tilt record that holds a tilt state and two doubles, trunnion and sighting.
 * Each getter and setter calls the matching AutolockCalibrationBridge.NativeMethods function on
 * the held handle, then throws any exception the bridge reports as pending. The three public
 * constructors each create a native object that this wrapper owns: from explicit values, with
 * defaults, or as a copy of another wrapper. Equality and hashing use the native address, not the
 * stored values.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class LevelTiltProxy : IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// Ownership flag. Only owned objects are deleted in Dispose, and the flag is cleared before
    /// the delete so a repeat Dispose or the finalizer cannot delete again.
    /// </summary>
    protected bool swigCMemOwn;

    internal LevelTiltProxy(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetCPtr(LevelTiltProxy obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~LevelTiltProxy() {
      Dispose();
    }

    /// <summary>
    /// Safe to call more than once: after the first call the handle is zero and nothing more is
    /// released. The lock serializes concurrent Dispose calls, so only one of them can see
    /// ownership and delete.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          AutolockCalibrationBridge.NativeMethods.delete_LevelTiltProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
        GC.SuppressFinalize(this);
      }
    }

  /// <summary>
  /// Two wrappers are equal when they hold the same native address. A borrowed and an owned wrapper
  /// over one object therefore compare equal, while two separate objects with equal fields do not.
  /// Disposed wrappers all hold zero, so they compare equal to each other.
  /// </summary>
  public override bool Equals(object obj) {
    bool ret = false;
    LevelTiltProxy other = obj as LevelTiltProxy;
    if (other != null) {
      long value1 = swigCPtr.Handle.ToInt64();
      long value2 = other.swigCPtr.Handle.ToInt64();
      ret = value1 == value2;
    }
    return ret;
  }

  public override int GetHashCode() {
    // The 64-bit address is cut to int. Equal wrappers share a hash, and different addresses can
    // still collide.
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The state enum is passed as its int value. The chained constructor stores the new pointer and
  /// takes ownership before this body checks for a pending native exception.
  /// </summary>
  public LevelTiltProxy(TiltStateProxy state, double trunnion, double sighting) : this(AutolockCalibrationBridge.NativeMethods.new_LevelTiltProxy__SWIG_0((int)state, trunnion, sighting), true) {
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public TiltStateProxy getTiltState() {
    int ret = AutolockCalibrationBridge.NativeMethods.LevelTiltProxy_getTiltState(swigCPtr);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return (TiltStateProxy)ret;
  }

  public void setTiltState(TiltStateProxy tiltState) {
    AutolockCalibrationBridge.NativeMethods.LevelTiltProxy_setTiltState(swigCPtr, (int)tiltState);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public double getTrunnion() {
    double ret = AutolockCalibrationBridge.NativeMethods.LevelTiltProxy_getTrunnion(swigCPtr);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public void setTrunnion(double trunnion) {
    AutolockCalibrationBridge.NativeMethods.LevelTiltProxy_setTrunnion(swigCPtr, trunnion);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public double getSighting() {
    double ret = AutolockCalibrationBridge.NativeMethods.LevelTiltProxy_getSighting(swigCPtr);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public void setSighting(double sighting) {
    AutolockCalibrationBridge.NativeMethods.LevelTiltProxy_setSighting(swigCPtr, sighting);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public LevelTiltProxy() : this(AutolockCalibrationBridge.NativeMethods.new_LevelTiltProxy__SWIG_1(), true) {
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// A null copyMe is passed on as a zero handle, so the native copy call receives no source
  /// object.
  /// </summary>
  public LevelTiltProxy(LevelTiltProxy copyMe) : this(AutolockCalibrationBridge.NativeMethods.new_LevelTiltProxy__SWIG_2(LevelTiltProxy.GetCPtr(copyMe)), true) {
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

}

}
