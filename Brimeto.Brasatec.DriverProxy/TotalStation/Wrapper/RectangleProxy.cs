/*
 * Wraps a native rectangle object behind a handle so C# code can create it, read and write its X,
 * Y, Width and Height, and release it. Each accessor calls into NativeMethods with the stored
 * handle and then throws any exception the native side left pending, so failures surface at the
 * call that caused them. The swigCMemOwn flag decides whether Dispose, run directly or by the
 * finalizer, deletes the native object.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class RectangleProxy : IDisposable {
  /// <summary>
  /// Holds the native pointer, paired with this wrapper so the wrapper stays reachable for the
  /// length of a native call; reset to a zero handle on Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; it is cleared before deletion so
  /// the delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal RectangleProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Yields a zero handle for null, so a missing rectangle can be passed to native code without a
  /// separate null check.
  /// </summary>
  internal static HandleRef GetHandleRef(RectangleProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RectangleProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Deletion needs both a non-zero handle and ownership; ownership is dropped first, so a
      // second Dispose or the later finalizer skips the delete.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeMethods.delete_RectangleProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Two wrappers are equal when they hold the same native address, even if they are distinct C#
  /// objects.
  /// </summary>
  public override bool Equals(object obj) {
bool Equal = false;

    if (obj == null) {
      Equal = false;
    } else {
      RectangleProxy Other = obj as RectangleProxy;
    if (Other == null) {
      Equal = false;
    } else {
      IntPtr thisPtr = swigCPtr.Handle;
      IntPtr otherPtr = Other.swigCPtr.Handle;
      Equal = (thisPtr.ToInt64() == otherPtr.ToInt64());
    }
    }

    return Equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Both constructors take ownership, so this wrapper deletes the native rectangle on Dispose.
  /// </summary>
  public RectangleProxy() : this(NativeMethods.new_RectangleProxy__SWIG_0(), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public RectangleProxy(int x, int y, int width, int height) : this(NativeMethods.new_RectangleProxy__SWIG_1(x, y, width, height), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public int X {
    get {
      int ret = NativeMethods.RectangleProxy_X_get(swigCPtr);
      if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
      return ret;
    } 
    set {
      NativeMethods.RectangleProxy_X_set(swigCPtr, value);
      if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    } 
  }

  public int Y {
    get {
      int ret = NativeMethods.RectangleProxy_Y_get(swigCPtr);
      if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
      return ret;
    } 
    set {
      NativeMethods.RectangleProxy_Y_set(swigCPtr, value);
      if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    } 
  }

  public int Width {
    get {
      int ret = NativeMethods.RectangleProxy_Width_get(swigCPtr);
      if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
      return ret;
    } 
    set {
      NativeMethods.RectangleProxy_Width_set(swigCPtr, value);
      if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    } 
  }

  public int Height {
    get {
      int ret = NativeMethods.RectangleProxy_Height_get(swigCPtr);
      if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
      return ret;
    } 
    set {
      NativeMethods.RectangleProxy_Height_set(swigCPtr, value);
      if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    } 
  }

}

}
