/*
 * Lets managed code receive electronic bubble state updates from native code by subclassing this
 * listener wrapper. The public constructor creates and owns a native listener, then connects it.
 * If the runtime type overrides onElectronicBubbleStateUpdate, a weak handle to the wrapper is
 * stored in the static directorTable under its native pointer. The static delegate is handed to
 * native code, whose callbacks land in SwigDirectoronElectronicBubbleStateUpdate and reach the
 * override. Dispose deletes an owned native object and then removes its table entry.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class IElectronicBubbleStateListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle stored in directorTable; it does not keep the wrapper alive, so a collected
  /// wrapper simply stops receiving callbacks.
  /// </summary>
  private GCHandle weakThis;

  internal IElectronicBubbleStateListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IElectronicBubbleStateListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IElectronicBubbleStateListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes concurrent disposal. Clearing swigCMemOwn and the handle means a second
    // call, such as from the finalizer, skips native deletion.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_IElectronicBubbleStateListenerProxy(swigCPtr);
          swigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IElectronicBubbleStateListenerProxy) {
      HandleRef tmp = ((IElectronicBubbleStateListenerProxy)obj).swigCPtr;
      equal = (tmp.Handle == swigCPtr.Handle);
    } else {
      equal = false;
    }
    return equal;
  }

  public override int GetHashCode() {
    // Hashes the native address, matching Equals, which compares addresses, so two wrappers of one
    // native object are equal.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void onElectronicBubbleStateUpdate(ElectronicBubbleStateUpdateProxy electronicBubbleStateUpdate) {
    NativeGnss.IElectronicBubbleStateListenerProxy_onElectronicBubbleStateUpdate(swigCPtr, ElectronicBubbleStateUpdateProxy.GetBubbleUpdateHandle(electronicBubbleStateUpdate));
    // Native errors are recorded rather than thrown across the boundary, and this check rethrows
    // them on the managed side.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public IElectronicBubbleStateListenerProxy() : this(NativeGnss.new_IElectronicBubbleStateListenerProxy(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    IElectronicBubbleStateListenerProxy self = this;
    weakThis = GCHandle.Alloc(self, GCHandleType.Weak);
    // Only subclasses that override the handler are registered, so a plain instance never has
    // callbacks routed to managed code.
    if (SwigDerivedClassHasMethod("onElectronicBubbleStateUpdate", swigMethodTypes0)) {
      lock (directorTable) {
        directorTable.Add(swigCPtr.Handle, weakThis);
      }
    }
    NativeGnss.IElectronicBubbleStateListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void swigDirectorDisconnect() {
    lock (directorTable) {
      directorTable.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Scans public and non-public instance methods of the runtime type for the given name with
  /// exactly matching parameter types. A subclass override of
  /// onElectronicBubbleStateUpdate(ElectronicBubbleStateUpdateProxy) is declared on the subclass
  /// and yields true, while the base's own method yields false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    System.Reflection.MethodInfo methodInfo = null;
    foreach (System.Reflection.MethodInfo candidate in methodInfos) {
      if (candidate.Name != methodName) continue;
      System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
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
    // The found method must be declared on a subclass of this type to count as a match.
    return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IElectronicBubbleStateListenerProxy));
  }

  private static void SwigDirectoronElectronicBubbleStateUpdate(IntPtr cPtr, IntPtr electronicBubbleStateUpdate) {
    GCHandle handle;
    lock (directorTable) {
      // A native pointer that is not in the table is ignored; the handler runs outside the lock.
      if (!directorTable.TryGetValue(cPtr, out handle)) return;
    }
    // Target is null once the wrapper has been collected, and the update is then dropped.
    IElectronicBubbleStateListenerProxy target = handle.Target as IElectronicBubbleStateListenerProxy;
    if (target != null) target.onElectronicBubbleStateUpdate(new ElectronicBubbleStateUpdateProxy(electronicBubbleStateUpdate, false));
  }

  public delegate void SwigDelegateIElectronicBubbleStateListenerProxy_0(IntPtr jarg1, IntPtr jarg2);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.ElectronicBubbleStateUpdateProxy) };
  /// <summary>
  /// Held in a static field so the delegate given to native code stays reachable while native code
  /// can still call it.
  /// </summary>
  private static SwigDelegateIElectronicBubbleStateListenerProxy_0 swigDelegate0 = new SwigDelegateIElectronicBubbleStateListenerProxy_0(SwigDirectoronElectronicBubbleStateUpdate);  // delegate is a process function which can be called in C++ code and in C#

  private static Dictionary<IntPtr, GCHandle> directorTable = new Dictionary<IntPtr, GCHandle>();  // c++ instance pointer -> weak GCHandle
}

}
