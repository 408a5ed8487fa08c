/*
 * Wraps a native instrument-error object in a .NET handle and hands out non-owning wrappers for
 * its collimation, tilt-offset and trunnion-axis parts. Each wrapper keeps a HandleRef to the
 * native pointer and a flag saying whether it owns that pointer. Only the public constructor
 * creates an owning wrapper, which deletes its native object on Dispose or finalization. Every
 * native call is followed by a check of NativeMethods.PendingException, so a native error is
 * thrown as an exception right after the call that raised it.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class IInstrumentErrorProxy : IDisposable {
  /// <summary>
  /// Native pointer, held in a HandleRef so this wrapper stays reachable while a native call that
  /// uses it is running; it is zeroed once the wrapper is disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object; false for wrappers handed out by the static
  /// getters.
  /// </summary>
  protected bool swigCMemOwn;

  internal IInstrumentErrorProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null wrapper to a zero handle, so a static getter given null passes a null pointer to
  /// native code instead of throwing a NullReferenceException here.
  /// </summary>
  internal static HandleRef GetHandle(IInstrumentErrorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IInstrumentErrorProxy() {
    Dispose();
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete and zeroing the handle afterwards turn a second call
  /// into a no-op, so the native object is deleted at most once whether the call comes from user
  /// code or the finalizer. SuppressFinalize stops the finalizer from running after an explicit
  /// Dispose.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IInstrumentErrorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality is the native address: wrappers made by separate calls for the same native object are
  /// equal, and any two disposed wrappers are equal because both handles are zero.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IInstrumentErrorProxy) {
      IntPtr tmp = (obj as IInstrumentErrorProxy).swigCPtr.Handle;
      equal = (this.swigCPtr.Handle.ToInt64() == tmp.ToInt64());
    }
    return equal;
  }

  /// <summary>
  /// Keeps the low 32 bits of the handle in the default unchecked context; for example, address
  /// 0x100000010 hashes to 16. Equal handles always hash alike, which matches Equals.
  /// </summary>
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// A zero pointer from native code yields null. The wrapper is built with cMemoryOwn false, so
  /// disposing it never deletes the native object. The pending-exception check runs after wrapping,
  /// so on a native error the new wrapper is dropped and the exception is thrown instead. The other
  /// static getters below follow the same steps.
  /// </summary>
  public static ICollimationErrorProxy getICollimationError(IInstrumentErrorProxy iObj) {
    IntPtr cPtr = NativeMethods.IInstrumentErrorProxy_getICollimationError(IInstrumentErrorProxy.GetHandle(iObj));
    ICollimationErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new ICollimationErrorProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static IGreenHighPowerLaserCollimationErrorProxy getGreenHighPowerLaserCollimationError(IInstrumentErrorProxy iObj) {
    IntPtr cPtr = NativeMethods.IInstrumentErrorProxy_getGreenHighPowerLaserCollimationError(IInstrumentErrorProxy.GetHandle(iObj));
    IGreenHighPowerLaserCollimationErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new IGreenHighPowerLaserCollimationErrorProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static IOpticalCollimationErrorProxy getOpticalCollimationError(IInstrumentErrorProxy iObj) {
    IntPtr cPtr = NativeMethods.IInstrumentErrorProxy_getOpticalCollimationError(IInstrumentErrorProxy.GetHandle(iObj));
    IOpticalCollimationErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new IOpticalCollimationErrorProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static ITiltOffsetProxy getTiltOffset(IInstrumentErrorProxy iObj) {
    IntPtr cPtr = NativeMethods.IInstrumentErrorProxy_getTiltOffset(IInstrumentErrorProxy.GetHandle(iObj));
    ITiltOffsetProxy ret = (cPtr == IntPtr.Zero) ? null : new ITiltOffsetProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static ITrackerCollimationErrorProxy getTrackerCollimationError(IInstrumentErrorProxy iObj) {
    IntPtr cPtr = NativeMethods.IInstrumentErrorProxy_getTrackerCollimationError(IInstrumentErrorProxy.GetHandle(iObj));
    ITrackerCollimationErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new ITrackerCollimationErrorProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public static ITrunnionAxisErrorProxy getTrunnionAxisError(IInstrumentErrorProxy iObj) {
    IntPtr cPtr = NativeMethods.IInstrumentErrorProxy_getTrunnionAxisError(IInstrumentErrorProxy.GetHandle(iObj));
    ITrunnionAxisErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new ITrunnionAxisErrorProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Allocates a new native object and owns it, so Dispose or the finalizer deletes it.
  /// </summary>
  public IInstrumentErrorProxy() : this(NativeMethods.new_IInstrumentErrorProxy(), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

}

}
