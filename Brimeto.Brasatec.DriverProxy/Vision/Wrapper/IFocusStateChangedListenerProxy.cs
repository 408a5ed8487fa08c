/*
 * Lets C# code receive focus-state-change callbacks from native code through a director. The
 * public constructor creates an owned native listener and connects it. The instance is registered
 * by weak handle in a static table keyed by its native pointer, and the native side is given a
 * static delegate. When native code fires, that delegate looks up the pointer, wraps the event and
 * calls the overriding focusStateChanged. Dispose deletes the native listener and drops the
 * registration.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using ImagingProperties;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IFocusStateChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private GCHandle swigGCHandle;

  internal IFocusStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IFocusStateChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFocusStateChangedListenerProxy() {
    Dispose();
  }

  /// <summary>
  /// SwigReleaseMemory runs only for an owned listener whose pointer is still set, because it
  /// removes the table entry keyed by that pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IFocusStateChangedListenerProxy(swigCPtr);
          SwigReleaseMemory();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IFocusStateChangedListenerProxy)
      equal = (swigCPtr.Handle == ((IFocusStateChangedListenerProxy)obj).swigCPtr.Handle);
    return equal;
  }
  
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void focusStateChanged(FocusStateChangedEventProxy arg0) {
    NativeMethods.IFocusStateChangedListenerProxy_focusStateChanged(swigCPtr, FocusStateChangedEventProxy.GetHandle(arg0));
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

  /// <summary>
  /// Native creation is checked for errors before connecting, so a failed creation throws and no
  /// director is registered.
  /// </summary>
  public IFocusStateChangedListenerProxy() : this(NativeMethods.new_IFocusStateChangedListenerProxy(), true) {
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Because the handle is weak, the registration alone does not keep this listener from being
    // collected. After collection the callback finds a null target and does nothing.
    GCHandle swigWeakGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    swigGCHandle = swigWeakGCHandle;
    // Only an instance whose type overrides focusStateChanged is registered. A plain instance is
    // still connected, but its callbacks find no entry and are dropped. Dictionary.Add throws if
    // the same native pointer is already registered.
    if (SwigDerivedClassHasMethod("focusStateChanged", swigMethodTypes0)) {
      Dictionary<IntPtr, GCHandle> reference = IFocusStateChangedListenerProxySwigReference;
      lock(reference) {
        IFocusStateChangedListenerProxySwigReference.Add(swigCPtr.Handle, swigGCHandle);
      }
    }
    // The delegate sits in a static field, which keeps it reachable for as long as native code may
    // call through it.
    NativeMethods.IFocusStateChangedListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private  void SwigReleaseMemory() {
    Dictionary<IntPtr, GCHandle> reference = IFocusStateChangedListenerProxySwigReference;
    lock(reference) {
      IFocusStateChangedListenerProxySwigReference.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] methods = this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    System.Reflection.MethodInfo methodInfo = null;
    // Takes the first public or non-public instance method with this name and exactly matching
    // parameter types. For example, a subclass overriding
    // focusStateChanged(FocusStateChangedEventProxy) matches, with the subclass as declaring type.
    foreach (System.Reflection.MethodInfo candidate in methods) {
      if (candidate.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
      if (parameters == null || parameters.Length != methodTypes.Length)
        continue;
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
    // Only a declaration in a derived type passes this test; the base declaration does not.
    bool hasDerivedMethod = (methodInfo != null) && methodInfo.DeclaringType.IsSubclassOf(typeof(IFocusStateChangedListenerProxy));
    return hasDerivedMethod;
  }

  private static void SwigDirectorfocusStateChanged(IntPtr cPtr, IntPtr arg0) {
    Dictionary<IntPtr, GCHandle> reference = IFocusStateChangedListenerProxySwigReference;
    GCHandle handle;
    lock(reference) {
      // A pointer that was never registered, has already been removed or whose listener was
      // collected is ignored. Only the lookup runs under the lock.
      if (!IFocusStateChangedListenerProxySwigReference.TryGetValue(cPtr, out handle)) return;
    }
    IFocusStateChangedListenerProxy target = (IFocusStateChangedListenerProxy)handle.Target;
    if (target != null)
      target.focusStateChanged(new FocusStateChangedEventProxy(arg0, false));
  }

  private static SwigDelegateIFocusStateChangedListenerProxy_0 swigDelegate0 = new SwigDelegateIFocusStateChangedListenerProxy_0(SwigDirectorfocusStateChanged);
  private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(FocusStateChangedEventProxy) };
  private static Dictionary<IntPtr, GCHandle> IFocusStateChangedListenerProxySwigReference = new Dictionary<IntPtr, GCHandle>();

  public delegate void SwigDelegateIFocusStateChangedListenerProxy_0(System.IntPtr arg0, System.IntPtr arg1);
}

}
