/*
 * Lets managed subclasses receive satellite updates raised by native code. The public constructor
 * creates a native listener, then InternalAdd records a weak handle to the wrapper in a static
 * registry keyed by the native pointer and connects the shared static callback. When native code
 * raises an update, that callback finds the wrapper by pointer and calls its virtual
 * onSatelliteUpdate; Dispose deletes the native listener and removes the registry entry.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public partial class ISatelliteUpdateListenerProxy : IDisposable {
  internal ISatelliteUpdateListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ISatelliteUpdateListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISatelliteUpdateListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_ISatelliteUpdateListenerProxy(swigCPtr);
          // Must run before the handle is zeroed below, since InternalRemove looks the entry up by
          // swigCPtr.Handle.
          InternalRemove();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISatelliteUpdateListenerProxy) {
      IntPtr otherCplusplus = ((ISatelliteUpdateListenerProxy)obj).swigCPtr.Handle;
      equal = (otherCplusplus.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  protected bool swigCMemOwn;
  private HandleRef swigCPtr;
  /// <summary>
  /// Weak, so the registry does not keep the wrapper alive, and an unreferenced listener can be
  /// collected.
  /// </summary>
  private GCHandle swigSelfHandle;
  /// <summary>
  /// Held in a static field so the delegate handed to native code stays reachable for the life of
  /// the process.
  /// </summary>
  private static SatelliteUpdateCallback swigDelegate0 = new SatelliteUpdateCallback(SwigDirectorMethodonSatelliteUpdate);
  /// <summary>
  /// Parameter list used to detect whether a subclass overrides onSatelliteUpdate.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(SatelliteUpdateProxy) };

  private static Dictionary<IntPtr, GCHandle> swigInstances = new Dictionary<IntPtr, GCHandle>();

  public delegate void SatelliteUpdateCallback(IntPtr cPtr, IntPtr satelliteUpdate);

  public virtual void onSatelliteUpdate(SatelliteUpdateProxy satelliteUpdate) {
    NativeGnss.CSharp_ISatelliteUpdateListenerProxy_onSatelliteUpdate(swigCPtr, SatelliteUpdateProxy.GetHandle(satelliteUpdate));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  /// <summary>
  /// Only this constructor registers the instance; wrappers made through the internal constructor
  /// are never registered, so their callbacks are dropped.
  /// </summary>
  public ISatelliteUpdateListenerProxy() : this(NativeGnss.CSharp_new_ISatelliteUpdateListenerProxy(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    InternalAdd();
  }

  private void InternalAdd() {
    swigSelfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // Registration happens only for derived classes that override onSatelliteUpdate. A callback
    // that arrives for an unregistered pointer is ignored.
    if (SwigDerivedClassHasMethod("onSatelliteUpdate", swigMethodTypes0)) {
      lock (swigInstances) {
        // Dictionary.Add throws if this pointer is already registered.
        swigInstances.Add(swigCPtr.Handle, swigSelfHandle);
      }
    }
    NativeGnss.CSharp_ISatelliteUpdateListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void InternalRemove() {
    lock (swigInstances) {
      // Removing a pointer that was never registered does nothing, so Dispose works for
      // unregistered listeners too.
      swigInstances.Remove(swigCPtr.Handle);
    }
  }

  private static void SwigDirectorMethodonSatelliteUpdate(IntPtr cPtr, IntPtr jarg1) {
    GCHandle gch;
    lock (swigInstances) {
      // The handler runs outside the registry lock. The update is wrapped without ownership.
      if (!swigInstances.TryGetValue(cPtr, out gch)) return;
    }
    // Target is null once the weakly held wrapper has been collected, and the update is then
    // dropped.
    ISatelliteUpdateListenerProxy target = gch.Target as ISatelliteUpdateListenerProxy;
    if (target != null) {
      target.onSatelliteUpdate(new SatelliteUpdateProxy(jarg1, false));
    }
  }

}

}
