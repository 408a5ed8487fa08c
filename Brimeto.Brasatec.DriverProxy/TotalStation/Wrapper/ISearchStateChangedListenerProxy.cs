/*
 * Wraps a native search-state listener so that its callbacks reach a managed subclass that
 * overrides searchStateChanged. The public constructor creates an owned native object.
 * SwigDirectorConnect then uses reflection to decide whether to store a weak self handle in a
 * static map keyed by the native pointer, and it connects one static delegate shared by all
 * instances. When the native side calls that delegate with its self pointer, the wrapper found in
 * the map receives the event. Dispose, also run from the finalizer, deletes an owned native object
 * and removes its entry.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Reflection;


namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class ISearchStateChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// False for wrappers built through the internal constructor without ownership; Dispose then only
  /// clears the pointer and never unregisters.
  /// </summary>
  protected bool swigCMemOwn;
  private GCHandle swigSelfHandle;

  internal ISearchStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPointer(ISearchStateChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISearchStateChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::AutolockCalibrationBridge.NativeMethods.CSharp_delete_ISearchStateChangedListenerProxy(swigCPtr);
          // Must come before swigCPtr is cleared, because the map key is read from it.
          UnregisterHandle();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISearchStateChangedListenerProxy) {
      IntPtr otherHandle = ((ISearchStateChangedListenerProxy) obj).swigCPtr.Handle;
      // Compares native addresses, so wrappers of one native listener are equal, and two disposed
      // wrappers (both zero) are equal too.
      equal = (otherHandle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // The cast keeps the low 32 bits of the address, so an address of 0x100000010 hashes to 16.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void searchStateChanged(SearchStateChangedEventProxy arg0) {
    // The base behaviour forwards to the native implementation; an error recorded there during the
    // call is rethrown afterwards.
    global::AutolockCalibrationBridge.NativeMethods.CSharp_ISearchStateChangedListenerProxy_searchStateChanged(swigCPtr, SearchStateChangedEventProxy.GetCPtr(arg0));
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public ISearchStateChangedListenerProxy() : this(global::AutolockCalibrationBridge.NativeMethods.CSharp_new_ISearchStateChangedListenerProxy(), true) {
    // Checked before connecting, so a failed native construction never reaches the map.
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    GCHandle gCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    swigSelfHandle = gCHandle;
    if (SwigDerivedClassHasMethod("searchStateChanged", swigMethodTypes0)) {
      Dictionary<IntPtr, GCHandle> handleMap = swigHandleMap;
      lock (handleMap) {
        swigHandleMap.Add(swigCPtr.Handle, swigSelfHandle);
      }
    }
    global::AutolockCalibrationBridge.NativeMethods.CSharp_ISearchStateChangedListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void UnregisterHandle() {
    Dictionary<IntPtr, GCHandle> handleMap = swigHandleMap;
    lock (handleMap) {
      swigHandleMap.Remove(swigCPtr.Handle);
    }
  }
  private bool SwigDerivedClassHasMethod(string name, Type[] types) {
      // Searches the public and non-public instance methods of the runtime type for an exact match
      // on name and on parameter types in order.
      MethodInfo[] methods = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
      MethodInfo method = null;
      foreach (MethodInfo m in methods) {
          if (m.Name == name) {
              ParameterInfo[] parameters = m.GetParameters();
              if (parameters != null && parameters.Length == types.Length) {
                  bool ok = true;
                  for (int i = 0; i < parameters.Length; i++) {
                      // Types must be identical, so a parameter of a base or derived type is not a
                      // match.
                      if (parameters[i].ParameterType != types[i]) {
                          ok = false;
                          break;
                      }
                  }
                  if (ok) {
                      method = m;
                      break;
                  }
              }
          }
      }
      // True when the first match is declared by a class derived from this one.
      return method != null && method.DeclaringType.IsSubclassOf(typeof(ISearchStateChangedListenerProxy));
  }
  /// <summary>
  /// Static, so the delegate handed to native code stays reachable for the life of the process.
  /// </summary>
  private static SwigDelegateISearchStateChangedListenerProxy_0 swigDelegate0 = new SwigDelegateISearchStateChangedListenerProxy_0(SwigDirectorSearchStateChanged);

  public delegate void SwigDelegateISearchStateChangedListenerProxy_0(IntPtr jarg1, IntPtr jarg2);

  private static void SwigDirectorSearchStateChanged(IntPtr self, IntPtr arg0) {
    GCHandle selfHandle;
    Dictionary<IntPtr, GCHandle> handleMap = swigHandleMap;
    lock (handleMap) {
      // Looked up by native self pointer; an unregistered or collected listener is not called. The
      // event wrapper does not own the native event, and the handler runs after the map lock is
      // released.
      if (!swigHandleMap.TryGetValue(self, out selfHandle)) return;
    }
    ISearchStateChangedListenerProxy target = (ISearchStateChangedListenerProxy) selfHandle.Target;
    if (target != null)
      target.searchStateChanged(new SearchStateChangedEventProxy(arg0, false));
  }
  private static Type[] swigMethodTypes0 = new Type[] {typeof(SearchStateChangedEventProxy)};
  /// <summary>
  /// Shared by all instances and by the static callback; each access locks the dictionary itself.
  /// </summary>
  private static Dictionary<IntPtr, GCHandle> swigHandleMap = new Dictionary<IntPtr, GCHandle>();
}

}
