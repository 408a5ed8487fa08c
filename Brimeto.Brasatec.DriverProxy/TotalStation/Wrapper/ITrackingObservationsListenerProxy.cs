/*
 * Lets .NET code call a native tracking-observations listener and also subclass it to receive each
 * tracked observation. A proxy built with the public constructor owns a new native object and
 * connects a shared static delegate. If observationTracked is overridden, the proxy is also listed
 * in a static table keyed by native address and held by a weak handle. The delegate uses that
 * table to route each native callback to the right managed object. Dispose deletes an owned native
 * object and then removes the table entry.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using AutolockCalibrationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public partial class ITrackingObservationsListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private GCHandle objGCHandle;
  /// <summary>
  /// Wraps an existing pointer and never connects the callback, so overrides on such a wrapper are
  /// not called from native code.
  /// </summary>
  internal ITrackingObservationsListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativeHandle(ITrackingObservationsListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITrackingObservationsListenerProxy() {
    Dispose();
  }

  /// <summary>
  /// Only an owning proxy deletes the native object and unregisters; any proxy then zeroes its
  /// pointer, so repeat calls do nothing more.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.CSharp_delete_ITrackingObservationsListenerProxy(swigCPtr);
          SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    ITrackingObservationsListenerProxy other = obj as ITrackingObservationsListenerProxy;
    if (other == null)
      return false;

    // Equality is by native address, so two wrappers of one pointer are equal.
    return (this.swigCPtr.Handle.ToInt64() == ((ITrackingObservationsListenerProxy)obj).swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode ()
  {
      // Truncates the 64-bit address to int, keeping its low 32 bits.
      return (int) swigCPtr.Handle.ToInt64();
  }

  public virtual void observationTracked(TrackingObservationsEventProxy arg0) {
    // Forwards to the native method and rethrows an exception the native call left pending.
    NativeMethods.CSharp_ITrackingObservationsListenerProxy_observationTracked(swigCPtr, TrackingObservationsEventProxy.GetCPtr(arg0));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public ITrackingObservationsListenerProxy() : this(NativeMethods.CSharp_new_ITrackingObservationsListenerProxy(), true) {
    // The exception check comes before connecting, so a failed native construction is never
    // registered.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  public delegate void TrackingObservationsCallback(IntPtr self, IntPtr arg0);
  
  /// <summary>
  /// Held in a static field so the delegate stays reachable while native code holds its function
  /// pointer.
  /// </summary>
  private static TrackingObservationsCallback swigDelegate = new TrackingObservationsCallback(SwigDirectorObservationTracked);
  private static Type[] swigMethodTypes0 = new Type[] { typeof(TrackingObservationsEventProxy) };
  private static Dictionary<IntPtr, GCHandle> swigObjTable = new Dictionary<IntPtr, GCHandle>();

  private void SwigDirectorConnect() {
    // A weak handle does not keep the proxy alive; after collection the callback sees a null
    // Target and returns.
    objGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);

     bool methodOverriden = SwigDerivedClassHasMethod("observationTracked", swigMethodTypes0);

    // Proxies without an override are not registered; a native callback for one is ignored.
    if (methodOverriden) {
      lock(swigObjTable) { 
        // Add throws if this native address is already in the table.
        swigObjTable.Add(swigCPtr.Handle, objGCHandle);
      }
    }
    NativeMethods.CSharp_ITrackingObservationsListenerProxy_director_connect(swigCPtr, swigDelegate);
  }

  private void SwigDirectorDisconnect() {
    lock(swigObjTable) {
      swigObjTable.Remove(swigCPtr.Handle);
    }
  }

  private static void SwigDirectorObservationTracked(IntPtr swigObj, IntPtr arg0) {
      // The lock is released before the call, so an override may wait on another thread that
      // creates or disposes listeners.
      GCHandle h;
      lock(swigObjTable) {
        if (!swigObjTable.TryGetValue(swigObj, out h)) return;
      }
      ITrackingObservationsListenerProxy target = (ITrackingObservationsListenerProxy)h.Target;
      if (target == null) return;
      // The event wrapper is built with the ownership flag false, because the pointer comes from
      // the native caller.
      target.observationTracked(new TrackingObservationsEventProxy(arg0, false));
      return;
    } 
}

}
