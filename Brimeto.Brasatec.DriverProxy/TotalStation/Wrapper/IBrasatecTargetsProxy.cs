/*
 * Wraps a native targets interface so managed code can add or remove target-change listeners,
 * check which target types are supported, create a target, and read or set the current one. Each
 * method passes the stored pointer to a NativeMethods entry, then rethrows any exception the
 * native side left pending. A native error therefore surfaces right after the call that caused it.
 * getBrasatecTargets is the entry point: it looks the interface up on another interface proxy and
 * wraps it without ownership.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class IBrasatecTargetsProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy {
  /// <summary>
  /// Pointer to the native object as this interface; the base class holds its own upcast pointer.
  /// The HandleRef keeps this proxy reachable while a native call runs.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal IBrasatecTargetsProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(global::AutolockCalibrationBridge.NativeMethods.IBrasatecTargets_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef ToHandleRef(IBrasatecTargetsProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecTargetsProxy() {
    Dispose();
  }

  public override void Dispose() {
    // Serves both explicit disposal and the finalizer. The native object is deleted only when the
    // handle is non-zero and this proxy owns it. The ownership flag is cleared and the handle
    // zeroed, so a repeat call deletes nothing.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::AutolockCalibrationBridge.NativeMethods.delete_IBrasatecTargets(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool result = false;
    if (obj is IBrasatecTargetsProxy) {
      var _ = ((IBrasatecTargetsProxy)obj);
	  // Equality is identity of the native pointer, whatever the ownership. Two disposed proxies
	  // both hold zero and so compare equal.
	  result = (swigCPtr.Handle.ToInt64() == (_.swigCPtr.Handle.ToInt64())); 
    }
    return result;
  }

  public override int GetHashCode() {
    // In an unchecked context the cast keeps only the low 32 bits of the address, so distinct
    // objects may share a hash.
    return (int)swigCPtr.Handle.ToInt64();
  }
  public virtual void addTargetChangedListener(ITargetChangedListenerProxy listener) {
    global::AutolockCalibrationBridge.NativeMethods.IBrasatecTargets_addTargetChangedListener(swigCPtr, ITargetChangedListenerProxy.GetHandle(listener));
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public virtual void removeTargetChangedListener(ITargetChangedListenerProxy listener) {
    global::AutolockCalibrationBridge.NativeMethods.IBrasatecTargets_removeTargetChangedListener(swigCPtr, ITargetChangedListenerProxy.GetHandle(listener));
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public virtual TargetTypeVector listSupportedTargetTypes() {
    // The returned vector owns its native storage.
    TargetTypeVector ret = new TargetTypeVector(global::AutolockCalibrationBridge.NativeMethods.IBrasatecTargets_listSupportedTargetTypes(swigCPtr), true);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isTargetSupported(TargetTypeProxy targetType) {
    bool ret = global::AutolockCalibrationBridge.NativeMethods.IBrasatecTargets_isTargetSupported(swigCPtr, (int)targetType);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual ITargetProxy createTarget(TargetTypeProxy targetType) {
    global::System.IntPtr cPtr = global::AutolockCalibrationBridge.NativeMethods.IBrasatecTargets_createTarget(swigCPtr, (int)targetType);
    // A zero pointer yields null. Otherwise the caller owns the new target, and disposing it
    // deletes the native object.
    ITargetProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new ITargetProxy(cPtr, true);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual ITargetProxy getCurrentTarget() {
    // Wrapped without ownership, so disposing the result leaves the native target in place.
    ITargetProxy ret = new ITargetProxy(global::AutolockCalibrationBridge.NativeMethods.IBrasatecTargets_getCurrentTarget(swigCPtr), false);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setTarget(ITargetProxy target) {
    global::AutolockCalibrationBridge.NativeMethods.IBrasatecTargets_setTarget(swigCPtr, ITargetProxy.getCPtr(target));
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public static IBrasatecTargetsProxy getBrasatecTargets(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    global::System.IntPtr cPtr = global::AutolockCalibrationBridge.NativeMethods.getBrasatecTargets(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    // A zero pointer from the lookup gives the caller null instead of a wrapper.
    IBrasatecTargetsProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IBrasatecTargetsProxy(cPtr, false);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
