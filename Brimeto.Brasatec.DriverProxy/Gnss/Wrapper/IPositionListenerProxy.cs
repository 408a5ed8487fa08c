/*
 * Wraps a native position-listener object and lets managed subclasses receive its position
 * updates. The public constructor creates and owns a native listener, then connects it. A weak
 * handle to the instance goes into a static map keyed by the native pointer, but only when the
 * runtime type overrides onPositionUpdate, and one shared static delegate is handed to native
 * code. Native callbacks enter SwigDirectorPositionUpdate, which looks up the map and calls the
 * override with an update wrapper. Dispose deletes an owned native object and removes its map
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

public class IPositionListenerProxy : global::System.IDisposable {
  /// <summary>
  /// Native pointer; Dispose sets it to zero, so any later Dispose call does nothing.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object; it is cleared before the delete so
  /// the delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle stored in the callback map, so the map does not keep the listener alive.
  /// </summary>
  private GCHandle swigGCHandle;

  /// <summary>
  /// Wraps an existing pointer without connecting callbacks; only the public constructor connects.
  /// </summary>
  internal IPositionListenerProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativeHandle(IPositionListenerProxy obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPositionListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_IPositionListenerProxy(swigCPtr);
          // Runs after the native delete and only when this wrapper owned the object; a non-owning
          // wrapper leaves any map entry for its pointer in place.
          SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    IPositionListenerProxy p = obj as IPositionListenerProxy;
    if(p != null)
    {
      // Equality is identity of the native pointer, so two wrappers around the same native object
      // are equal.
      equal = (swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // The explicit cast keeps the low 32 bits of the pointer, so wrappers that are equal give
    // equal hashes.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public delegate void SwigDelegateIPositionListenerProxy_0(IntPtr instance, IntPtr positioningObservationUpdate);
  
  public virtual void onPositionUpdate(PositioningObservationUpdateProxy positioningObservationUpdate) {
    NativeGnss.CSharp_IPositionListenerProxy_onPositionUpdate(swigCPtr, PositioningObservationUpdateProxy.GetNativeHandle(positioningObservationUpdate));
    // A native error recorded during the call is taken and rethrown here, so it surfaces in the
    // caller.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public IPositionListenerProxy() : this(NativeGnss.CSharp_new_IPositionListenerProxy(), true) {
    // Thrown before connecting, so a failed creation leaves no map entry.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    GCHandle h = GCHandle.Alloc(this, GCHandleType.Weak);
    swigGCHandle = h;
    // Only instances whose type overrides onPositionUpdate are entered in the callback map.
    if (SwigDerivedClassHasMethod("onPositionUpdate", swigMethodTypes10)) {
      lock (swigDelegateMapping) {
        swigDelegateMapping.Add(swigCPtr.Handle, swigGCHandle);
      }
    }
    // Called for every instance, overriding or not; callbacks for a pointer that is not in the map
    // are dropped by the lookup.
    NativeGnss.CSharp_IPositionListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void SwigDirectorDisconnect() {
    lock (swigDelegateMapping) {
      // Removing a pointer that was never added just returns false.
      swigDelegateMapping.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo methodInfo = null;
    // The search includes inherited public and non-public instance methods, so the base
    // declaration is found when no override exists.
    foreach (MethodInfo candidate in this.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)) {
      if (candidate.Name != methodName) continue;
      ParameterInfo[] parameters = candidate.GetParameters();
      if (parameters == null || parameters.Length != methodTypes.Length) continue;
      bool matches = true;
      for (int index = 0; index < parameters.Length; index++) {
        if (parameters[index].ParameterType != methodTypes[index]) {
          matches = false;
          break;
        }
      }
      if (matches) {
        methodInfo = candidate;
        break;
      }
    }
    // Example: a plain IPositionListenerProxy finds its own method, whose declaring type is not a
    // subclass of itself, so the result is false; a subclass overriding onPositionUpdate yields
    // that subclass and true.
    bool hasDerivedMethod = methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IPositionListenerProxy));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Entry point for native callbacks; finds the managed listener by its native pointer under the
  /// map lock and calls it outside the lock. An unregistered pointer or a collected listener is
  /// ignored.
  /// </summary>
  private static void SwigDirectorPositionUpdate(IntPtr cPtr, IntPtr positioningObservationUpdate) {
    GCHandle gch;
    lock (swigDelegateMapping) {
      if (!swigDelegateMapping.TryGetValue(cPtr, out gch)) return;
    }
    IPositionListenerProxy target = gch.Target as IPositionListenerProxy;
    // The update wrapper is built with its ownership flag set to false.
    if (target != null) target.onPositionUpdate(new PositioningObservationUpdateProxy(positioningObservationUpdate, false));
  }

  /// <summary>
  /// Kept in a static field so the delegate given to native code stays referenced; the same
  /// delegate serves every instance.
  /// </summary>
  private static SwigDelegateIPositionListenerProxy_0 swigDelegate0 = new SwigDelegateIPositionListenerProxy_0(SwigDirectorPositionUpdate);
  /// <summary>
  /// Parameter signature that SwigDerivedClassHasMethod matches exactly against onPositionUpdate.
  /// </summary>
  private static Type[] swigMethodTypes10 = new Type[] { typeof(PositioningObservationUpdateProxy) };
  /// <summary>
  /// Shared by all instances and threads; every access to it takes its lock.
  /// </summary>
  private static Dictionary<IntPtr, GCHandle> swigDelegateMapping = new Dictionary<IntPtr, GCHandle>();

}

}
