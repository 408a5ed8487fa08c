/*
 * Wraps a native tilt-change listener so that a managed subclass can receive its callbacks. The
 * public constructor creates and owns a native object. It then puts a weak handle to the wrapper
 * in a static table keyed by the native address, and hands native code one shared static callback.
 * When native code fires, the callback looks up the address, resolves the wrapper and calls the
 * virtual tiltChanged. Dispose deletes an owned native object and removes its table entry, and
 * each native call is followed by a pending-exception check that rethrows in managed code.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;

public partial class ITiltChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer without registering a callback, so native events for it reach no
  /// managed override.
  /// </summary>
  internal ITiltChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativeHandle(ITiltChangedListenerProxy obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITiltChangedListenerProxy() {
    Dispose();
  }

  /// <summary>
  /// Clearing the handle makes repeated calls skip the native delete and the unregistering.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::AutolockCalibrationBridge.NativeMethods.CSharp_delete_ITiltChangedListenerProxy(swigCPtr);
          // Runs after the delete but before the handle is cleared, because the table key is read
          // from swigCPtr.
          UnregisterDirector();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
      return obj is ITiltChangedListenerProxy && this.swigCPtr.Handle == ((ITiltChangedListenerProxy)obj).swigCPtr.Handle;
  }

  public override int GetHashCode() {
    // Truncates the address to 32 bits; equal wrappers still hash alike because Equals compares
    // the same address.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void tiltChanged(TiltChangedEventProxy tiltChangedEvent) {
    global::AutolockCalibrationBridge.NativeMethods.CSharp_ITiltChangedListenerProxy_tiltChanged(swigCPtr, TiltChangedEventProxy.GetCPtr(tiltChangedEvent));
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

    public delegate void SwigDelegateITiltChangedListenerProxy_0(IntPtr itiltChangedListenerProxy, IntPtr tiltChangedEvent);

  public ITiltChangedListenerProxy() : this(global::AutolockCalibrationBridge.NativeMethods.CSharp_new_ITiltChangedListenerProxy(), true) {
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
        SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // A weak handle keeps the table from holding the listener alive; once it is collected, the
    // callback finds a null target and does nothing.
    Self = GCHandle.Alloc(this, GCHandleType.Weak);
    // Only subclasses overriding tiltChanged are entered in the table; a callback for an
    // unregistered pointer is ignored.
    if (SwigDerivedClassHasMethod("tiltChanged", tiltChangedMethodTypes)) {
      lock (Select_Delegate_ITiltChangedListenerProxy)
      {
        // Dictionary.Add throws if this address is already registered.
        Select_Delegate_ITiltChangedListenerProxy.Add(swigCPtr.Handle, Self);
      }
    }
    global::AutolockCalibrationBridge.NativeMethods.CSharp_ITiltChangedListenerProxy_director_connect(swigCPtr, Create_tiltChanged);
  }

  private void UnregisterDirector() {
    lock (Select_Delegate_ITiltChangedListenerProxy)
    {
      Select_Delegate_ITiltChangedListenerProxy.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Held in a static field so the delegate passed to native code stays reachable for as long as
  /// the class is loaded.
  /// </summary>
  private static ITiltChangedListenerProxy.SwigDelegateITiltChangedListenerProxy_0 Create_tiltChanged = SwigITiltChangedListenerProxy_tiltChanged_0;
  private static Type[] tiltChangedMethodTypes = new Type[]{typeof(Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.TiltChangedEventProxy) };
  private GCHandle Self;

  static void SwigITiltChangedListenerProxy_tiltChanged_0(IntPtr itiltChangedListenerProxy, IntPtr tiltChangedEvent) {
    GCHandle gch;
    lock (Select_Delegate_ITiltChangedListenerProxy)
    {
      // Only the lookup runs inside the table lock; the virtual call runs after it is released, so
      // a handler that creates or disposes listeners, or waits on a thread that does, cannot block.
      if (!Select_Delegate_ITiltChangedListenerProxy.TryGetValue(itiltChangedListenerProxy, out gch)) return;
    }
    ITiltChangedListenerProxy target = (ITiltChangedListenerProxy)gch.Target;
    if (target != null)
      target.tiltChanged(new TiltChangedEventProxy(tiltChangedEvent, false));
    }
    private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> Select_Delegate_ITiltChangedListenerProxy = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
}

}
