/*
 * Lets managed code receive native turning-state-change callbacks. A subclass that overrides
 * onTurningStateChanged is entered in a static table that maps its native pointer to a weak
 * GCHandle. Native code calls back through one static delegate, which finds the listener by
 * pointer and invokes its override. The public constructor creates and connects the native object;
 * Dispose deletes it and removes the table entry. Because the table holds weak handles, a
 * registered listener still needs a strong reference elsewhere to keep receiving events.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using AutolockCalibrationBridge;

public class ITurningStateChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle to this wrapper, allocated on connect and stored as the table value.
  /// </summary>
  private GCHandle swigGCHandle;

  internal ITurningStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ITurningStateChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITurningStateChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.CSharp_delete_ITurningStateChangedListenerProxy(swigCPtr);
          // Runs only for owned wrappers, which the public constructor creates, so only connected
          // listeners are removed from the table.
          SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ITurningStateChangedListenerProxy) {
      HandleRef null_handle = ((ITurningStateChangedListenerProxy)obj).swigCPtr;
      equal = (null_handle.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Base behaviour forwards the event to native code; subclasses override this to receive
  /// callbacks.
  /// </summary>
  public virtual void onTurningStateChanged(TurningStateChangedEventProxy turningStateChangedEvent) {
    NativeMethods.CSharp_ITurningStateChangedListenerProxy_onTurningStateChanged(swigCPtr, TurningStateChangedEventProxy.GetHandle(turningStateChangedEvent));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// Takes the first public or non-public instance method whose name and exact parameter types
  /// match. It reports true only if that method is declared in a subclass. Example: a subclass
  /// overriding onTurningStateChanged(TurningStateChangedEventProxy) is found with that subclass as
  /// its declaring type, giving true; a plain instance finds the base declaration, giving false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = null;
	System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    foreach (System.Reflection.MethodInfo mInfo in methodInfos) {
      if (mInfo.Name == methodName) {
        System.Reflection.ParameterInfo[] parameters = mInfo.GetParameters();
        if ((parameters != null) && (parameters.Length == methodTypes.Length)) {
          bool parametersEqual = true;
          for (int i = 0; i < parameters.Length; i++) {
            if (parameters[i].ParameterType != methodTypes[i]) {
              parametersEqual = false;
              break;
            }
          }
          if (parametersEqual) {
            methodInfo = mInfo;
            break;
          }
        }
      }
    }
    return (methodInfo == null) ? false : methodInfo.DeclaringType.IsSubclassOf(typeof(ITurningStateChangedListenerProxy));
  }

  public ITurningStateChangedListenerProxy() : this(NativeMethods.CSharp_new_ITurningStateChangedListenerProxy(), true) {
    // The check comes before connecting, so a failed native construction never registers a table
    // entry.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // The table is read into a local once, so Monitor.Enter and Monitor.Exit use the same object.
    Dictionary<IntPtr, GCHandle> directorsLocal = swigDirectorDisconnected;
    // A weak handle keeps the table from holding the listener alive.
    GCHandle swigGCHandleLocal = GCHandle.Alloc(this, GCHandleType.Weak);
    swigGCHandle = swigGCHandleLocal;
    // Without an override no entry is added, and a callback for this pointer is ignored.
    if (SwigDerivedClassHasMethod("onTurningStateChanged", swigMethodTypes1)) {
      bool lockTaken = false;
      try {
        System.Threading.Monitor.Enter(directorsLocal, ref lockTaken);
        // Dictionary.Add throws on a duplicate key, so each native pointer can be registered only
        // once.
        swigDirectorDisconnected.Add(swigCPtr.Handle, swigGCHandle);
      } finally {
        if (lockTaken)
          System.Threading.Monitor.Exit(directorsLocal);
      }
    }
    // The delegate is passed even when nothing was registered.
    NativeMethods.CSharp_ITurningStateChangedListenerProxy_director_connect(swigCPtr, swigMethodCallback1);
  }

  private void SwigDirectorDisconnect() {
    Dictionary<IntPtr, GCHandle> directorsLocal = swigDirectorDisconnected;
    bool lockTaken = false;
    try {
      System.Threading.Monitor.Enter(directorsLocal, ref lockTaken);
      // Removing an absent key does nothing, so disposing a listener that has no override is
      // harmless.
      swigDirectorDisconnected.Remove(swigCPtr.Handle);
    } finally {
      if (lockTaken)
        System.Threading.Monitor.Exit(directorsLocal);
    }
  }

  /// <summary>
  /// Invoked from native code. The lock is released before the user callback, so a listener may
  /// wait on another thread that creates or disposes a listener while handling an event.
  /// </summary>
  private static void SwigDirectorDirectorMethod1(IntPtr directorCPtr, IntPtr param1) {
    GCHandle directorHandle;
    Dictionary<IntPtr, GCHandle> directorsLocal = swigDirectorDisconnected;
    bool lockTaken = false;
    try {
      System.Threading.Monitor.Enter(directorsLocal, ref lockTaken);
      // A pointer that was never registered, was already removed or whose listener was collected
      // is ignored.
      if (!directorsLocal.TryGetValue(directorCPtr, out directorHandle)) return;
    } finally {
      if (lockTaken)
        System.Threading.Monitor.Exit(directorsLocal);
    }
    // Target is null once the weakly held listener has been collected.
    ITurningStateChangedListenerProxy target = (ITurningStateChangedListenerProxy)directorHandle.Target;
    if (target != null)
      target.onTurningStateChanged(new TurningStateChangedEventProxy(param1, false));
  }

  /// <summary>
  /// A static field keeps the delegate alive while the class is loaded, so the function pointer
  /// handed to native code stays valid.
  /// </summary>
  private static StateChangedCallback swigMethodCallback1 = new StateChangedCallback(SwigDirectorDirectorMethod1);
  /// <summary>
  /// Parameter list used by the reflection check; it must match onTurningStateChanged exactly, or
  /// overrides are not detected.
  /// </summary>
  private static Type[] swigMethodTypes1 = new Type[] { typeof(TurningStateChangedEventProxy) };
  /// <summary>
  /// Shared by all listeners; every access locks on the dictionary itself.
  /// </summary>
  private static Dictionary<IntPtr, GCHandle> swigDirectorDisconnected = new Dictionary<IntPtr, GCHandle>();


  /// <summary>
  /// Native code passes the listener's own native pointer and the event's native pointer.
  /// </summary>
  public delegate void StateChangedCallback(IntPtr directorCPtr, IntPtr param1);
}
}
