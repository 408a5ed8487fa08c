/*
 * Wraps a native search-progress listener so that a managed subclass can receive its callbacks.
 * The public constructor creates and owns the native listener, then gives the native side one
 * static delegate. If the runtime type overrides searchProgressChanged, a weak handle to the
 * wrapper is also stored in a static map under its native pointer. The static callback looks the
 * wrapper up in that map and calls its virtual method, and Dispose deletes an owned native object
 * and drops its map entry.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;


namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
public partial class ISearchProgressListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only on the public-constructor path; when false, Dispose neither deletes the native
  /// object nor touches the map, and only clears the pointer.
  /// </summary>
  protected bool swigCMemOwn;
  private GCHandle swigSelfHandle;

  internal ISearchProgressListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPointer(ISearchProgressListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISearchProgressListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::AutolockCalibrationBridge.NativeMethods.CSharp_delete_ISearchProgressListenerProxy(swigCPtr);
          // Must run before the pointer is cleared below, because the map key is read from the
          // current native pointer.
          UnregisterHandle();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISearchProgressListenerProxy) {
      IntPtr otherHandle = ((ISearchProgressListenerProxy) obj).swigCPtr.Handle;
      // Equality is by native address alone, so two wrappers of one native listener are equal, and
      // so are any two disposed wrappers, since both hold zero.
      equal = (otherHandle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // The cast keeps the low 32 bits of the address, so an address of 0x100000010 hashes to 16.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void searchProgressChanged(SearchProgressEventProxy arg0) {
    global::AutolockCalibrationBridge.NativeMethods.CSharp_ISearchProgressListenerProxy_searchProgressChanged(swigCPtr, SearchProgressEventProxy.GetHandle(arg0));
    // Any exception recorded by the native side during the call is rethrown here.
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public ISearchProgressListenerProxy() : this(global::AutolockCalibrationBridge.NativeMethods.CSharp_new_ISearchProgressListenerProxy(), true) {
    // Checked before the director is connected, so a failed native construction is never
    // registered in the map.
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    GCHandle gCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    swigSelfHandle = gCHandle;
    // Only an instance whose type overrides the callback is registered; for any other instance,
    // the native callback finds no entry and returns.
    if (SwigDerivedClassHasMethod("searchProgressChanged", swigMethodTypes0)) {
      Dictionary<IntPtr, GCHandle> handleMap = swigHandleMap;
      lock (handleMap) {
        swigHandleMap.Add(swigCPtr.Handle, swigSelfHandle);
      }
    }
    global::AutolockCalibrationBridge.NativeMethods.CSharp_ISearchProgressListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void UnregisterHandle() {
    Dictionary<IntPtr, GCHandle> handleMap = swigHandleMap;
    lock (handleMap) {
      swigHandleMap.Remove(swigCPtr.Handle);
    }
  }
  /// <summary>
  /// Held in a static field so the delegate given to native code stays reachable for the life of
  /// the process.
  /// </summary>
  private static SwigDelegateISearchProgressListenerProxy_0 swigDelegate0 = new SwigDelegateISearchProgressListenerProxy_0(SwigDirectorSearchProgressChanged);

  public delegate void SwigDelegateISearchProgressListenerProxy_0(IntPtr jarg1, IntPtr jarg2);

  private static void SwigDirectorSearchProgressChanged(IntPtr self, IntPtr idealPointsEvent) {
    GCHandle selfHandle;
    Dictionary<IntPtr, GCHandle> handleMap = swigHandleMap;
    lock (handleMap) {
      // The native self pointer is the key; an unregistered or collected listener is not called.
      // The event wrapper does not own the native event, and the call runs after the map lock is
      // released.
      if (!swigHandleMap.TryGetValue(self, out selfHandle)) return;
    }
    ISearchProgressListenerProxy target = (ISearchProgressListenerProxy) selfHandle.Target;
    if (target != null)
      target.searchProgressChanged(new SearchProgressEventProxy(idealPointsEvent, false));
  }
  private static Type[] swigMethodTypes0 = new Type[] {typeof(SearchProgressEventProxy)};
  /// <summary>
  /// Shared by all instances and by the static callback; every access locks the dictionary itself.
  /// </summary>
  private static Dictionary<IntPtr, GCHandle> swigHandleMap = new Dictionary<IntPtr, GCHandle>();
}

}
