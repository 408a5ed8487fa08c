/*
 * Lets managed subclasses receive idle-angle change notifications from native code. The public
 * constructor creates an owned native listener and connects it. If a subclass overrides
 * onIdleAnglesChanged, a weak handle to the instance goes into a static dictionary keyed by native
 * address. One shared static delegate is handed to native code, and the static handler finds the
 * instance by address when called. Dispose removes the entry.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using global::System;
using global::System.Collections.Generic;
using global::System.Runtime.InteropServices;

public class IIdleAnglesChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// The handle is weak, so the dictionary entry does not keep this listener alive. A collected
  /// listener yields a null Target in the callback.
  /// </summary>
  private GCHandle swigGCHandle;

  internal IIdleAnglesChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetListenerHandle(IIdleAnglesChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IIdleAnglesChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          AutolockCalibrationBridge.NativeMethods.CSharp_delete_IIdleAnglesChangedListenerProxy(swigCPtr);
          // This runs while swigCPtr still holds the native address, because ReleaseDelegates
          // removes the entry keyed by it. Once the handle is zeroed, the key is lost.
          ReleaseDelegates();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj == null)
      return false;
    else {
      IIdleAnglesChangedListenerProxy proxyObject = obj as IIdleAnglesChangedListenerProxy;
      if (proxyObject == null)
        return false;
      else
        equal = swigCPtr.Handle == proxyObject.swigCPtr.Handle;
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void onIdleAnglesChanged(IdleAnglesChangedEventProxy idleAnglesChangedEvent) {
    AutolockCalibrationBridge.NativeMethods.CSharp_IIdleAnglesChangedListenerProxy_onIdleAnglesChanged(swigCPtr, IdleAnglesChangedEventProxy.GetAnglesHandleRef(idleAnglesChangedEvent));
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public IIdleAnglesChangedListenerProxy() : this(AutolockCalibrationBridge.NativeMethods.CSharp_new_IIdleAnglesChangedListenerProxy(), true) {
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    // Connecting after the pending-exception check means a failed native construction throws
    // before any dictionary entry or delegate is registered.
    SwigDirectorConnect();
  }

  private void ReleaseDelegates() {
    Dictionary<IntPtr, GCHandle> dict = swigDelegateList;
    lock (dict) {
      dict.Remove (swigCPtr.Handle);
    }
  }

  /// <summary>
  /// True only when the matching onIdleAnglesChanged is declared by a subclass of this class.
  /// </summary>
  private bool CanBeDirected(string methodName, System.Type[] parameterTypes) {
    // For an override, GetMethods reports the most derived declaration. A subclass Foo that
    // overrides onIdleAnglesChanged therefore gives DeclaringType Foo and true. An unoverridden
    // method gives this class, which IsSubclassOf rejects.
    System.Reflection.MethodInfo[] miArray = GetType().GetMethods(System.Reflection.BindingFlags.Public |
                                                        System.Reflection.BindingFlags.NonPublic |
                                                        System.Reflection.BindingFlags.Instance);
    System.Reflection.MethodInfo method = null;
    for(int i = 0; i < miArray.Length; i++) {
      if (miArray[i].Name != methodName)
        continue;
      System.Reflection.ParameterInfo [] pi = miArray[i].GetParameters();
      if (pi == null || pi.Length != parameterTypes.Length)
        continue;
      bool methodFound = false;
      // A match needs each parameter type to equal the expected one exactly. A derived parameter
      // type does not count.
      for (int j = 0; (j < pi.Length); j++) {
        methodFound = true;
        if (pi[j].ParameterType != parameterTypes[j]) {
          methodFound = false;
          break;
        }
      }
      if (methodFound) {
        method = miArray[i];
        break;
      }
    }
    if (method != null) {
      return method.DeclaringType.IsSubclassOf(typeof(IIdleAnglesChangedListenerProxy));
    }
    return false;
  }

  private static void SwigDirectorIIdleAnglesChangedListenerProxy_0(IntPtr objectRef, IntPtr parameters) {
    Dictionary<IntPtr, GCHandle> dict = swigDelegateList;
    GCHandle gch;
    lock (dict) {
      // A callback for a listener that was never registered or is already disposed is ignored.
      if (!dict.TryGetValue(objectRef, out gch)) return;
    }
    // Target is null once the weakly held listener has been collected, and the event is then
    // dropped.
    IIdleAnglesChangedListenerProxy target = (IIdleAnglesChangedListenerProxy)gch.Target;
    if (target != null)
      target.onIdleAnglesChanged(new IdleAnglesChangedEventProxy(parameters, false));
  }

  /// <summary>
  /// The delegate is kept in a static field so it is not garbage collected while native code may
  /// still call it.
  /// </summary>
  private static SwigDelegateIIdleAnglesChangedListenerProxy_0 swigDelegate0 = new SwigDelegateIIdleAnglesChangedListenerProxy_0(SwigDirectorIIdleAnglesChangedListenerProxy_0);
  private static System.Type[] swigMethodArray_onIdleAnglesChanged = { typeof(IdleAnglesChangedEventProxy) };
  private static Dictionary<IntPtr, GCHandle> swigDelegateList = new Dictionary<IntPtr, GCHandle>();
  public delegate void SwigDelegateIIdleAnglesChangedListenerProxy_0(IntPtr cSelf, IntPtr jarg2);

  private void SwigDirectorConnect() {
    GCHandle gch = GCHandle.Alloc(this, GCHandleType.Weak);
    swigGCHandle = gch;
    if (CanBeDirected("onIdleAnglesChanged", swigMethodArray_onIdleAnglesChanged)) {
      Dictionary<IntPtr, GCHandle> dict = swigDelegateList;
      lock (dict) {
        dict.Add (swigCPtr.Handle, swigGCHandle);
      }
    }
    // The delegate is connected even when no override was found. Callbacks then find no entry and
    // return.
    AutolockCalibrationBridge.NativeMethods.CSharp_IIdleAnglesChangedListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

}

}
