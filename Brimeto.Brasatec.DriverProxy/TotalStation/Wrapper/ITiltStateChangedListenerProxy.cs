/*
 * Lets .NET code call a native tilt-state listener and also subclass it to receive native tilt
 * callbacks. The public constructor creates and owns a native object, then connects one static
 * callback delegate. Subclasses that override tiltStateChanged are entered in a static table keyed
 * by native address, and the callback looks up the managed object there through a weak handle.
 * Dispose deletes an owned native object and removes its table entry.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using AutolockCalibrationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public partial class ITiltStateChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private GCHandle objGCHandle;
  /// <summary>
  /// Wraps an existing pointer without connecting the callback, so native calls never reach this
  /// object's overrides.
  /// </summary>
  internal ITiltStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativeHandle(ITiltStateChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITiltStateChangedListenerProxy() {
    Dispose();
  }

  /// <summary>
  /// After the first call the pointer is zero, so later calls, including the finalizer's, only
  /// suppress finalization; a non-owning wrapper just drops the pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.CSharp_delete_ITiltStateChangedListenerProxy(swigCPtr);
          SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    ITiltStateChangedListenerProxy other = obj as ITiltStateChangedListenerProxy;
    if (other == null)
      return false;

    return (this.swigCPtr.Handle.ToInt64() == ((ITiltStateChangedListenerProxy)obj).swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode ()
  {
      // Keeps only the low 32 bits of the address, e.g. 0x100000010 hashes to 16, so distinct
      // addresses can share a hash.
      return (int) swigCPtr.Handle.ToInt64();
  }

  public virtual void tiltStateChanged(TiltStateChangedEventProxy tiltStateChangedEvent) {
    // This base version forwards to native code and rethrows any exception that call recorded.
    NativeMethods.CSharp_ITiltStateChangedListenerProxy_tiltStateChanged(swigCPtr, TiltStateChangedEventProxy.GetCPtr(tiltStateChangedEvent));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public ITiltStateChangedListenerProxy() : this(NativeMethods.CSharp_new_ITiltStateChangedListenerProxy(), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  public delegate void TiltStateChangedCallback(IntPtr self, IntPtr tiltStateChangedEvent);
  
  /// <summary>
  /// The static field keeps the delegate reachable, so the function pointer handed to native code
  /// stays valid.
  /// </summary>
  private static TiltStateChangedCallback swigDelegate = new TiltStateChangedCallback(SwigDirectorTiltStateChanged);
  private static Type[] swigMethodTypes0 = new Type[] { typeof(TiltStateChangedEventProxy) };
  private static Dictionary<IntPtr, GCHandle> swigObjTable = new Dictionary<IntPtr, GCHandle>();

  private void SwigDirectorConnect() {
    // The weak handle lets the proxy be collected while still listed; the callback then finds a
    // null Target and returns.
    objGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);

     bool methodOverriden = SwigDerivedClassHasMethod("tiltStateChanged", swigMethodTypes0);

    // Only overriding subclasses are registered; the callback ignores a missing entry.
    if (methodOverriden) {
      lock(swigObjTable) { 
        // Add throws if the same native address is already registered.
        swigObjTable.Add(swigCPtr.Handle, objGCHandle);
      }
    }
    NativeMethods.CSharp_ITiltStateChangedListenerProxy_director_connect(swigCPtr, swigDelegate);
  }

  private void SwigDirectorDisconnect() {
    lock(swigObjTable) {
      swigObjTable.Remove(swigCPtr.Handle);
    }
  }

  private static void SwigDirectorTiltStateChanged(IntPtr swigObj, IntPtr tiltStateChangedEvent) {
      GCHandle h;
      lock(swigObjTable) {
        if (!swigObjTable.TryGetValue(swigObj, out h)) return;
      }
      ITiltStateChangedListenerProxy target = (ITiltStateChangedListenerProxy)h.Target;
      if (target == null) return;
      // The event wrapper gets the ownership flag false, since the pointer comes from the native
      // caller.
      target.tiltStateChanged(new TiltStateChangedEventProxy(tiltStateChangedEvent, false));
      return;
    } 
}

}
