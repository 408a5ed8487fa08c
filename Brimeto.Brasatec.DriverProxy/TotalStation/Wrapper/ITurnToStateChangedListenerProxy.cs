/*
 * Lets managed code receive turn-to state change notifications, either by calling the native
 * listener directly or by subclassing and overriding turnToStateChanged. The public constructor
 * creates an owned native listener and connects it to one static callback. A shared registry maps
 * each native listener pointer to a weak handle on its managed wrapper. When native code raises
 * the event, the callback looks up the pointer under the registry lock, resolves the wrapper, and
 * calls its virtual turnToStateChanged with a non-owning event wrapper. Dispose deletes an owned
 * native listener and removes its registry entry.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public partial class ITurnToStateChangedListenerProxy : IDisposable {
  internal HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle to this object as stored in the registry; it does not keep the listener alive.
  /// </summary>
  private GCHandle gch;

  /// <summary>
  /// Wraps an existing native listener without connecting the callback; only the public constructor
  /// connects it.
  /// </summary>
  internal ITurnToStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ITurnToStateChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITurnToStateChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AutolockCalibrationBridge.NativeMethods.delete_ITurnToStateChangedListenerProxy(swigCPtr);
          // Runs before swigCPtr is reset because the registry is keyed by this pointer value;
          // after the reset the entry could not be found.
          swigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    ITurnToStateChangedListenerProxy equalityCheck = obj as ITurnToStateChangedListenerProxy;
    if (equalityCheck == null) return false;
    return (this.swigCPtr.Handle.ToInt64()==equalityCheck.swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The base form forwards the event to the native listener; a subclass override handles the event
  /// in managed code instead.
  /// </summary>
  public virtual void turnToStateChanged(TurnToStateChangedEventProxy turnToStateChangedEvent) {
    AutolockCalibrationBridge.NativeMethods.ITurnToStateChangedListenerProxy_turnToStateChanged(swigCPtr, TurnToStateChangedEventProxy.GetHandleRef(turnToStateChangedEvent));
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// Signature the native side calls: the listener's own native pointer, then the event's native
  /// pointer.
  /// </summary>
  public delegate void StateChangedCallback(IntPtr swigSelf, IntPtr turnToStateChangedEvent);

  /// <summary>
  /// Held in a static field so the delegate given to native code stays reachable; this single
  /// delegate serves every listener.
  /// </summary>
  private static StateChangedCallback control = new StateChangedCallback(SwigDirectorturnToStateChanged);
  /// <summary>
  /// Parameter list used to look for an override of turnToStateChanged.
  /// </summary>
  private static System.Type[] delegate_types = new System.Type[] { typeof(TurnToStateChangedEventProxy) };
  /// <summary>
  /// Shared by all listeners and guarded by locking the dictionary itself; keys are native listener
  /// pointers.
  /// </summary>
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDelegateMapping = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();

  public ITurnToStateChangedListenerProxy() : this(AutolockCalibrationBridge.NativeMethods.new_ITurnToStateChangedListenerProxy(), true) {
    // A failure while creating the native object is thrown before any callback is connected.
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    Dictionary<IntPtr, GCHandle> dictionary = swigDelegateMapping;
    bool lockTaken = false;
    GCHandle gch = GCHandle.Alloc(this,GCHandleType.Weak);
    this.gch = gch;
    // Registers the object only when a subclass overrides turnToStateChanged. A plain instance is
    // never added, so a callback on it is ignored.
    if (SwigDerivedClassHasMethod("turnToStateChanged", delegate_types))
      try {
        // lockTaken lets the finally block release the monitor only if Enter actually acquired it.
        System.Threading.Monitor.Enter(dictionary = swigDelegateMapping, ref lockTaken);
        // Dictionary.Add throws if the same native pointer is already registered.
        swigDelegateMapping.Add(swigCPtr.Handle, gch);
      } finally {
        if (lockTaken)
          System.Threading.Monitor.Exit(dictionary);
      }
    // The callback is connected even when nothing was registered; in that case the static callback
    // finds no entry and returns.
    AutolockCalibrationBridge.NativeMethods.ITurnToStateChangedListenerProxy_director_connect(swigCPtr, control);
  }

  private void swigDirectorDisconnect() {
    Dictionary<IntPtr, GCHandle> dictionary = swigDelegateMapping;
    bool lockTaken = false;
    try {
      System.Threading.Monitor.Enter(dictionary = swigDelegateMapping, ref lockTaken);
      // Remove returns false without throwing when the pointer was never registered, as for a
      // listener without an override.
      swigDelegateMapping.Remove(swigCPtr.Handle);
    } finally {
      if (lockTaken)
        System.Threading.Monitor.Exit(dictionary);
    }
  }

  private static void SwigDirectorturnToStateChanged(IntPtr _ptrself, IntPtr _turnToStateChangedEvent) {
    Dictionary<IntPtr, GCHandle> dictionary = swigDelegateMapping;
    bool lockTaken = false;
    GCHandle handle;
    try {
      System.Threading.Monitor.Enter(dictionary = swigDelegateMapping, ref lockTaken);
      // The handle is weak, so Target becomes null once the listener has been collected; such a
      // listener, or an unregistered pointer, is not called.
      if (!swigDelegateMapping.TryGetValue(_ptrself, out handle)) return;
    } finally {
      if (lockTaken)
        System.Threading.Monitor.Exit(dictionary);
    }
    // The target is read outside the lock; the null check below covers a listener collected after
    // the lookup.
    ITurnToStateChangedListenerProxy obj = (ITurnToStateChangedListenerProxy) handle.Target;
    if (obj == null) return;
    // The event wrapper does not own the event object, so the native side keeps responsibility
    // for freeing it. The listener is called after the lock is released.
    obj.turnToStateChanged(new TurnToStateChangedEventProxy(_turnToStateChangedEvent, false));
  }

}

}
