/*
 * Wraps a native tilt-values listener so .NET code can call it and also receive its callbacks. The
 * public constructor creates the native object, then SwigDirectorConnect stores a weak handle in a
 * static map keyed by the native pointer and gives the native side one shared static delegate.
 * When native code reports a tilt update, that delegate finds the instance through the map and
 * calls its overriding onTiltValuesUpdate. Dispose deletes an owned native object and removes its
 * map entry, so later callbacks for that pointer are dropped.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using App.ElectronicBubble;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;

public class ITiltValuesListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private GCHandle swigGCHandleref;

  internal ITiltValuesListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ITiltValuesListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITiltValuesListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_ITiltValuesListenerProxy(swigCPtr);
          SwigDirectorDisconnect();
        }
        // Reset only after SwigDirectorDisconnect has used the old handle as its map key; the zero
        // handle then makes later Dispose calls, including the finalizer's, skip all native work.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // Equality is by native pointer, so two distinct wrappers around the same native object
    // compare equal.
    if (obj is ITiltValuesListenerProxy)
      equal = (swigCPtr.Handle.ToInt64() == ((ITiltValuesListenerProxy)obj).swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // Truncates the 64-bit pointer to int, so wrappers that are equal by handle also share a hash
    // code.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void onTiltValuesUpdate(TiltValuesUpdateProxy tiltValueUpdate) {
    // The base implementation forwards to the native method; a native error is recorded there and
    // rethrown by the pending-exception check.
    NativeGnss.CSharp_ITiltValuesListenerProxy_onTiltValuesUpdate(swigCPtr, TiltValuesUpdateProxy.GetCPtr(tiltValueUpdate));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public ITiltValuesListenerProxy() : this((IntPtr) NativeGnss.CSharp_new_ITiltValuesListenerProxy(), true) {
    // A failed native construction throws here, before any callback registration.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // A weak handle keeps the static map from holding this listener alive. If the listener is
    // collected without disposal, the entry's target becomes null and callbacks are ignored.
    swigGCHandleref = GCHandle.Alloc(this, GCHandleType.Weak);
    // Only instances whose type overrides onTiltValuesUpdate are put in the map, so a plain
    // instance never gets callbacks through the delegate.
    if (SwigDerivedClassHasMethod("onTiltValuesUpdate", swigMethodTypes0)) {
      lock(swigDirectorInstances) {
        swigDirectorInstances.Add(swigCPtr.Handle, swigGCHandleref);
      }
    }
    NativeGnss.CSharp_ITiltValuesListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void SwigDirectorDisconnect() {
    lock(swigDirectorInstances) {
      swigDirectorInstances.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = null;
    // Reflection lists an overridden virtual method once, with DeclaringType set to the most
    // derived override; for a class Foo that overrides onTiltValuesUpdate, the match has
    // DeclaringType Foo and passes the subclass test below.
    foreach (System.Reflection.MethodInfo mi in GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)) {
      if (mi.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] pinfo = mi.GetParameters();
      if (pinfo == null || pinfo.Length != methodTypes.Length)
        continue;
      bool parametersEqual = true;
      for (int paramId = 0; paramId < pinfo.Length; paramId++) {
        if (pinfo[paramId].ParameterType != methodTypes[paramId]) {
          parametersEqual = false;
          break;
        }
      }
      if (parametersEqual) {
        methodInfo = mi;
        break;
      }
    }
    // Only methods declared on a subclass count as the callback implementation.
    return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(ITiltValuesListenerProxy));
  }

  private static void SwigDirectorOnTiltValuesUpdate(IntPtr objectRef, IntPtr tiltValueUpdate) {
    GCHandle handle;
    lock(swigDirectorInstances) {
      // A handle that was never registered or was already removed by Dispose is ignored.
      if (!swigDirectorInstances.TryGetValue(objectRef, out handle)) return;
    }
    ITiltValuesListenerProxy target = handle.Target as ITiltValuesListenerProxy;
    // The update pointer is wrapped with false as its ownership flag, so this wrapper is not the
    // one that deletes it.
    if (target != null) target.onTiltValuesUpdate(new TiltValuesUpdateProxy(tiltValueUpdate, false));
  }

  public delegate void TiltValuesUpdateCallback(IntPtr objectRef, IntPtr tiltValueUpdate);
  /// <summary>
  /// The static field keeps the delegate handed to native code reachable, and one delegate serves
  /// every instance, which are told apart by objectRef.
  /// </summary>
  private static TiltValuesUpdateCallback swigDelegate0 = new TiltValuesUpdateCallback(SwigDirectorOnTiltValuesUpdate);


  private static Type[] swigMethodTypes0 = new Type[] { typeof(TiltValuesUpdateProxy) };
  /// <summary>
  /// Shared by all instances and guarded by locking on itself during connect, disconnect and
  /// callback dispatch.
  /// </summary>
  private static Dictionary<IntPtr, GCHandle> swigDirectorInstances = new Dictionary<IntPtr, GCHandle>();
}

}
