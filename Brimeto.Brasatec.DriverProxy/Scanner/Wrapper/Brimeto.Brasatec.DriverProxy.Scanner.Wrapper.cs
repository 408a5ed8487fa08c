/*
 * Wraps native scanner objects in managed classes that each hold a native pointer and an ownership
 * flag. Each call passes the pointer to NativeBindings, then throws any error the native side left
 * pending. Dispose deletes the native object only when the wrapper owns it, and the finalizer
 * takes the same path. The listener class also receives calls from native code: its constructor
 * stores a weak handle under the native pointer and gives native code a static delegate. That
 * delegate looks the pointer up and forwards the update to the subclass override.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using App.Scanning;

public class IScanDataListenerProxy : global::System.IDisposable {
  public delegate void SwigDelegateIScanDataListenerProxy_0(global::System.IntPtr jarg1, global::System.IntPtr jarg2);
  private HandleRef swigCPtr;
  /// <summary>
  /// When false, Dispose only clears the pointer and leaves the native object alive.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle to this object, stored in the lookup map so callbacks can find it without keeping
  /// it alive.
  /// </summary>
  private GCHandle gch;

  internal IScanDataListenerProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IScanDataListenerProxy obj) {
    // A null wrapper becomes a zero pointer, so native code receives a null argument.
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IScanDataListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IScanDataListenerProxy(swigCPtr);
          // The lookup map is keyed by the current pointer, so removal has to happen here, before
          // the handle is zeroed below.
          swigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      // This runs even when the handle was already zero, so the finalizer does not call Dispose
      // again.
      global::System.GC.SuppressFinalize(this);
    }
  }
  public override bool Equals(object obj) {
// Equality is by native pointer, so two wrappers around the same native object are equal whatever
// their ownership.
IScanDataListenerProxy b = obj as IScanDataListenerProxy; if (b != null) return swigCPtr.Handle.ToInt64() == b.swigCPtr.Handle.ToInt64(); if (b == null) return false; return false; }
  /// <summary>
  /// Truncates the pointer to 32 bits; equal pointers still give equal hashes.
  /// </summary>
  public override int GetHashCode() { return (int)swigCPtr.Handle.ToInt64(); }

  public virtual void onScanDataUpdate(ScanDataUpdateProxy scanDataUpdate) {
    // The base implementation calls the native method; calls that come from native code reach only
    // a subclass override.
    NativeBindings.IScanDataListenerProxy_onScanDataUpdate(swigCPtr, ScanDataUpdateProxy.GetCPtr(scanDataUpdate));
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  /// <summary>
  /// Creates and owns a new native listener. A pending creation error throws before any callback is
  /// connected.
  /// </summary>
  public IScanDataListenerProxy() : this(NativeBindings.new_IScanDataListenerProxy(), true) {
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    setupSwigDirector();
  }
  /// <summary>
  /// The static field keeps the delegate given to native code reachable for as long as the class is
  /// loaded.
  /// </summary>
  private static SwigDelegateIScanDataListenerProxy_0 swigDelegate0 = new SwigDelegateIScanDataListenerProxy_0(SwigDirectorMethonScanDataUpdate);

  private void setupSwigDirector() {
    GCHandle swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    gch = swigGCHandle;
    // Only a subclass that overrides onScanDataUpdate is registered; for any other instance the
    // callback finds no entry and does nothing. Dictionary.Add throws if the same pointer is
    // already registered.
    if (SwigDerivedClassHasMethod("onScanDataUpdate", swigMethodTypes0))
      lock (swigDelegateLookupMap) {
        swigDelegateLookupMap.Add(swigCPtr.Handle, gch);
      }
    // The delegate is connected even when nothing was registered.
    NativeBindings.IScanDataListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void swigDirectorDisconnect() {
    lock (swigDelegateLookupMap) {
      swigDelegateLookupMap.Remove(swigCPtr.Handle);
    }
  }
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = null;
    foreach (System.Reflection.MethodInfo candidate in this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)) {
      if (candidate.Name != methodName) continue;
      System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
      // Overloads with a different parameter count or different types are skipped, so only
      // onScanDataUpdate(ScanDataUpdateProxy) counts.
      if (parameters == null || parameters.Length != methodTypes.Length) continue;
      bool matches = true;
      for (int i = 0; i < parameters.Length; i++) {
        if (parameters[i].ParameterType != methodTypes[i]) {
          matches = false;
          break;
        }
      }
      if (matches) {
        methodInfo = candidate;
        break;
      }
    }
    // True only when the matching method comes from a subclass of this class; GetMethods
    // returns the most derived override first.
    return ((methodInfo != null) && methodInfo.DeclaringType.IsSubclassOf(typeof(IScanDataListenerProxy)));
  }
  private static Type[] swigMethodTypes0 = new Type[] { typeof(ScanDataUpdateProxy) };
  private static Dictionary<IntPtr, GCHandle> swigDelegateLookupMap = new Dictionary<IntPtr, GCHandle>();
  private static void SwigDirectorMethonScanDataUpdate(global::System.IntPtr jself, global::System.IntPtr jarg1) {
    GCHandle gch;
    // An unregistered pointer is ignored; the handler runs outside the lock.
    lock (swigDelegateLookupMap) {
      if (!swigDelegateLookupMap.TryGetValue(jself, out gch)) return;
    }
    // The target is null once the listener has been collected, because the handle is weak; the
    // update is then dropped.
    IScanDataListenerProxy target = (IScanDataListenerProxy)gch.Target;
    // The update is wrapped without ownership, so disposing it does not delete the native object.
    if (target != null) target.onScanDataUpdate(new ScanDataUpdateProxy(jarg1, false));
  }
}

public class IScanEstimateProxy : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IScanEstimateProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IScanEstimateProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IScanEstimateProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IScanEstimateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
  public override bool Equals(object obj) {
IScanEstimateProxy b = obj as IScanEstimateProxy; if (b != null) return swigCPtr.Handle.ToInt64() == b.swigCPtr.Handle.ToInt64(); if (b == null) return false; return false; }
  public override int GetHashCode() { return (int)swigCPtr.Handle.ToInt64(); }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.TimeEstimateProxy getTimeEstimate() {
    // The returned estimate does not own its native object, so its Dispose only clears its
    // pointer.
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.TimeEstimateProxy ret = new Brimeto.Brasatec.DriverProxy.Common.Wrapper.TimeEstimateProxy(NativeBindings.IScanEstimateProxy_getTimeEstimate(swigCPtr), false);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each getter reads the native value, then throws a pending native error in place of returning
  /// that value.
  /// </summary>
  public virtual int getPointsNumberRemaining() {
    int ret = NativeBindings.IScanEstimateProxy_getPointsNumberRemaining(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual int getPointsNumberScanned() {
    int ret = NativeBindings.IScanEstimateProxy_getPointsNumberScanned(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual int getPointsNumberPredicted() {
    int ret = NativeBindings.IScanEstimateProxy_getPointsNumberPredicted(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

}

}
