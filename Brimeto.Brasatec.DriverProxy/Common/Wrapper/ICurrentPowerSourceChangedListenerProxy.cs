/*
 * Wraps a native power-source listener so that managed subclasses can receive its callbacks. The
 * parameterless constructor creates and owns a native listener, then connects one static callback
 * delegate. When a subclass overrides onCurrentPowerSourceChanged, the native handle is also
 * mapped to a weak handle to this proxy in a shared static dictionary. Incoming native calls look
 * the proxy up by handle and dispatch to the override. Dispose deletes an owned native object and
 * removes the mapping.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ICurrentPowerSourceChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle to this proxy, kept in the static dictionary so that the dictionary does not keep
  /// the proxy alive.
  /// </summary>
  private GCHandle gch;

  public ICurrentPowerSourceChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null proxy maps to a zero handle, so native code receives a null pointer.
  /// </summary>
  public static HandleRef getCPtr(ICurrentPowerSourceChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICurrentPowerSourceChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // Only an owned native object is deleted; a borrowed one just has its handle cleared. A second
    // call finds a zero handle and skips straight to SuppressFinalize.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;

          TorvaDorCommonPINVOKE.delete_ICurrentPowerSourceChangedListenerProxy(swigCPtr);
          // Runs before the handle is reset below, so the dictionary key removed is the same one
          // that was added at connect time.
          DirectorDisconnected();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    ICurrentPowerSourceChangedListenerProxy other = obj as ICurrentPowerSourceChangedListenerProxy;
    if (other == null)
      return false;
    return this.swigCPtr.Handle == other.swigCPtr.Handle;
  }

  public override int GetHashCode() {
    // On 64-bit handles the value is truncated to 32 bits, so distinct proxies can share a hash
    // code; disposed proxies all hash and compare as zero.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public delegate void SwigDelegateICurrentPowerSourceChangedListenerProxy_0(IntPtr swigObj, IntPtr powerSourceEvent);

  /// <summary>
  /// Held in a static field so that the delegate passed to native code stays reachable for the life
  /// of the process.
  /// </summary>
  static private SwigDelegateICurrentPowerSourceChangedListenerProxy_0 SwigDelegateICurrentPowerSourceChangedListenerProxy_0Cb = new SwigDelegateICurrentPowerSourceChangedListenerProxy_0(SwigDirectorOnCurrentPowerSourceChanged);

  public virtual void onCurrentPowerSourceChanged(PowerSourceEventProxy powerSourceEvent) {
    TorvaDorCommonPINVOKE.ICurrentPowerSourceChangedListenerProxy_onCurrentPowerSourceChanged(swigCPtr, PowerSourceEventProxy.getCPtr(powerSourceEvent));
    // Errors raised during the native call are queued and rethrown here after it returns.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public ICurrentPowerSourceChangedListenerProxy() : this(TorvaDorCommonPINVOKE.new_ICurrentPowerSourceChangedListenerProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    gch = GCHandle.Alloc(this, GCHandleType.Weak);
    // The handle is registered only when a subclass overrides the handler; the callback delegate
    // is connected in either case.
    if(SwigDerivedClassHasMethod("onCurrentPowerSourceChanged", swigMethodTypes0)) {
      lock(ICurrentPowerSourceChangedListenerProxy.swigDelegateToWeakRef) {
        ICurrentPowerSourceChangedListenerProxy.swigDelegateToWeakRef.Add(swigCPtr.Handle, gch);
      }
    }
    TorvaDorCommonPINVOKE.ICurrentPowerSourceChangedListenerProxy_director_connect(swigCPtr, SwigDelegateICurrentPowerSourceChangedListenerProxy_0Cb);
  }

  private void DirectorDisconnected() {
  lock(ICurrentPowerSourceChangedListenerProxy.swigDelegateToWeakRef) {
      ICurrentPowerSourceChangedListenerProxy.swigDelegateToWeakRef.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = null;
    foreach (System.Reflection.MethodInfo candidate in GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)) {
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
    // True only for an override declared in a subclass, because the base declaration is skipped by
    // the IsSubclassOf check on the declaring type.
    return (methodInfo != null) && methodInfo.DeclaringType.IsSubclassOf(typeof(ICurrentPowerSourceChangedListenerProxy));
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(PowerSourceEventProxy) };

  static private System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDelegateToWeakRef = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  static private void SwigDirectorOnCurrentPowerSourceChanged(IntPtr swigObj, IntPtr powerSourceEvent) {
    ICurrentPowerSourceChangedListenerProxy obj;
    lock(swigDelegateToWeakRef) {
      obj = (ICurrentPowerSourceChangedListenerProxy)swigDelegateToWeakRef[swigObj].Target;
    }
    // A null target means the proxy was already collected, and the event is dropped. The event is
    // wrapped without ownership, so disposing the wrapper leaves the native event alone.
    if (obj != null)
      obj.onCurrentPowerSourceChanged(new PowerSourceEventProxy(powerSourceEvent, false));
  }
}

}
