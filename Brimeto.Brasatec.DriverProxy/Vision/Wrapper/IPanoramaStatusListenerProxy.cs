/*
 * Wraps a native listener so that native code can call back into a managed subclass. The
 * parameterless constructor creates and owns the native object, then hands it one static callback
 * delegate. If a subclass declares onPanoramaStatusChange, the native pointer is also mapped to a
 * weak GCHandle in a static dictionary shared by all instances. The static callback looks the
 * pointer up and forwards to the managed override, passing a non-owning event wrapper. Dispose
 * deletes the native object when it is owned and removes the pointer's mapping.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Collections.Generic;
using ImagingProperties;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IPanoramaStatusListenerProxy : IDisposable {
  public delegate void PanoramaStatusChangeDelegate(IntPtr datagram, IntPtr update);
  /// <summary>
  /// Kept in a static field so the delegate stays reachable while native code holds its function
  /// pointer; a collected delegate would leave that pointer dangling.
  /// </summary>
  private static PanoramaStatusChangeDelegate swigDelegate0 = new PanoramaStatusChangeDelegate(SwigDirectorononPanoramaStatusChange);
  /// <summary>
  /// Parameter list that SwigDerivedClassHasMethod matches exactly when it looks for an override of
  /// onPanoramaStatusChange.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(Brimeto.Brasatec.DriverProxy.Vision.Wrapper.PanoramaStatusUpdateEventProxy) };

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Keyed by native pointer. The handles are weak, so an entry does not keep its listener alive.
  /// </summary>
  private static Dictionary<IntPtr,GCHandle> swigMethodMap = new Dictionary<IntPtr,GCHandle>();
  private GCHandle swigGCHandle;

  public IPanoramaStatusListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IPanoramaStatusListenerProxy obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPanoramaStatusListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before deletion, so a later Dispose, such as the one from the
          // finalizer, does not delete the native object twice.
          swigCMemOwn = false;
          NativeMethods.delete_IPanoramaStatusListenerProxy(swigCPtr);
          // This must run before swigCPtr is zeroed below, because the map is keyed by the pointer
          // that is still in swigCPtr here.
          swigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool result = false;
    IPanoramaStatusListenerProxy o = obj as IPanoramaStatusListenerProxy;
    if (o != null)
      result = (swigCPtr.Handle == o.swigCPtr.Handle);
    return result;
  }

  public override int GetHashCode() {
    // Wrappers around the same pointer are equal and share this hash; on 64-bit the pointer is
    // truncated to 32 bits.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public IPanoramaStatusListenerProxy() : this(NativeMethods.new_IPanoramaStatusListenerProxy(), true) {
    // Native errors are raised before any director state is set up.
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Subclasses override this to receive events. The base version calls the native implementation.
  /// </summary>
  public virtual void onPanoramaStatusChange(PanoramaStatusUpdateEventProxy panoramaStatusUpdate) {
    NativeMethods.IPanoramaStatusListenerProxy_onPanoramaStatusChange(swigCPtr, PanoramaStatusUpdateEventProxy.getCPtr(panoramaStatusUpdate));
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

  private void SwigDirectorConnect() {
    swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // The pointer is registered only when a subclass declares the method. Without an entry, the
    // static callback returns without doing anything.
    if (SwigDerivedClassHasMethod("onPanoramaStatusChange", swigMethodTypes0)) {
      lock (swigMethodMap) {
        // Dictionary.Add throws if this pointer is already registered.
        swigMethodMap.Add(swigCPtr.Handle, swigGCHandle);
      }
    }
    NativeMethods.IPanoramaStatusListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void swigDirectorDisconnect() {
    lock (swigMethodMap) {
      swigMethodMap.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo methodInfo = null;
    // For an override, the returned MethodInfo reports the overriding class as DeclaringType, and
    // the check below depends on that.
    foreach (MethodInfo candidate in GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
      if (candidate.Name != methodName)
        continue;
      ParameterInfo[] parameters = candidate.GetParameters();
      if (parameters == null || parameters.Length != methodTypes.Length)
        continue;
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
    // A method found by this search counts only when a subclass declares it, so the check
    // fails when only the base method exists.
    bool hasDerivedMethod = methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IPanoramaStatusListenerProxy));
    return hasDerivedMethod;
  }

  /// <summary>
  /// The first argument is the listener's native pointer, which is the key into swigMethodMap.
  /// </summary>
  private static void SwigDirectorononPanoramaStatusChange(IntPtr swigCPtr, IntPtr update) {
    GCHandle gch;
    lock (swigMethodMap) {
      // Ignored if the pointer was never registered or has already been removed, or if the
      // listener was collected. Only the lookup runs under the lock.
      if (!swigMethodMap.TryGetValue(swigCPtr, out gch)) return;
    }
    // Target is null once the weakly held listener has been collected.
    IPanoramaStatusListenerProxy target = (IPanoramaStatusListenerProxy)gch.Target;
    if (target != null)
      target.onPanoramaStatusChange(new PanoramaStatusUpdateEventProxy(update, false));
  }

}

}
