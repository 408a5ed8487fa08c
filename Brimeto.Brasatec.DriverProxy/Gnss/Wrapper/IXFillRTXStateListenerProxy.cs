/*
 * Lets managed code receive native state-change callbacks by subclassing a listener and overriding
 * onXFillRTXStateChanged. Building it through the public constructor creates an owned native
 * listener, then registers one static delegate with native code and, only if a subclass overrides
 * the callback, records the native pointer with a weak handle to the managed listener. Native code
 * calls the static method with the listener pointer, which is looked up and dispatched to the
 * override. Dispose deletes the native listener and then removes its registration.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using App.ElectronicBubble;

public partial class IXFillRTXStateListenerProxy : IDisposable {
  public delegate void StateChangedDelegate(IntPtr self, IntPtr xfillStateUpdate);
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle to this listener, set during connection and stored in SwigDelegates when the
  /// callback is overridden.
  /// </summary>
  private GCHandle swigDelegateGCHandle;

  internal IXFillRTXStateListenerProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetHandle(IXFillRTXStateListenerProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IXFillRTXStateListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_IXFillRTXStateListenerProxy(swigCPtr);
          // Runs before swigCPtr is zeroed below, because removal is keyed by the current native
          // pointer.
          SwigDirectorDisconnect();
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IXFillRTXStateListenerProxy) {
      System.IntPtr p = ((IXFillRTXStateListenerProxy)obj).swigCPtr.Handle;
      equal = (p.ToInt64()==swigCPtr.Handle.ToInt64());
    }
    else if (obj == null) {
      equal = false;
    }
    else {
      equal = false;
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Held in a static field so the single delegate passed to native code stays alive for every
  /// listener and is not collected while native code can still call it.
  /// </summary>
  private static StateChangedDelegate SwigDelegateIXFillRTXStateListenerProxy_0 = new StateChangedDelegate(SwigDirectorMethodIXFillRTXStateListenerProxy_0);
  /// <summary>
  /// The parameter list used to check whether a subclass declares its own onXFillRTXStateChanged.
  /// </summary>
  private static Type[] SwigMethodTypesIXFillRTXStateListenerProxy_0 = new Type[] { typeof(XFillRTXStateUpdateProxy) };
  /// <summary>
  /// Maps native listener pointers to managed listeners; only listeners whose subclass overrides
  /// the callback are added, and callbacks for any other pointer are ignored.
  /// </summary>
  private static Dictionary<System.IntPtr, GCHandle> SwigDelegates = new Dictionary<System.IntPtr, GCHandle>();

  public virtual void onXFillRTXStateChanged(XFillRTXStateUpdateProxy xfillStateUpdate) {
    NativeGnss.CSharp_IXFillRTXStateListenerProxy_onXFillRTXStateChanged(swigCPtr, XFillRTXStateUpdateProxy.GetHandle(xfillStateUpdate));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  /// <summary>
  /// Only this constructor connects; wrappers built from an existing pointer through the internal
  /// constructor register nothing and receive no callbacks.
  /// </summary>
  public IXFillRTXStateListenerProxy() : this(NativeGnss.CSharp_new_IXFillRTXStateListenerProxy(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    {
      // A weak handle lets the listener be collected; after collection its Target is null and a
      // callback is ignored.
      var gcHandle = GCHandle.Alloc(this, GCHandleType.Weak);
      swigDelegateGCHandle = gcHandle;
    }
    bool methodOverriden = SwigDerivedClassHasMethod("onXFillRTXStateChanged", SwigMethodTypesIXFillRTXStateListenerProxy_0);
    if (methodOverriden) {
      lock (SwigDelegates) {
        // Dictionary.Add throws if the same native pointer is already registered.
        SwigDelegates.Add(swigCPtr.Handle, swigDelegateGCHandle);
      }
    }
    NativeGnss.CSharp_IXFillRTXStateListenerProxy_director_connect(swigCPtr, SwigDelegateIXFillRTXStateListenerProxy_0);
  }

  private void SwigDirectorDisconnect() {
    lock (SwigDelegates) {
      SwigDelegates.Remove(swigCPtr.Handle);
    }
  }

  private static void SwigDirectorMethodIXFillRTXStateListenerProxy_0(IntPtr cSelf, IntPtr xfillStateUpdate) {
    // The lock is held only for the lookup, so the handler does not block Dispose or other
    // callbacks.
    GCHandle d;
    lock (SwigDelegates) {
      if (!SwigDelegates.TryGetValue(cSelf, out d)) return;
    }
    IXFillRTXStateListenerProxy target = d.Target as IXFillRTXStateListenerProxy;
    // The update is wrapped as non-owning, so disposing or finalizing that wrapper leaves the
    // native update object alone; the virtual call reaches the subclass override.
    if (target != null) target.onXFillRTXStateChanged(new XFillRTXStateUpdateProxy(xfillStateUpdate, false));
  }

}

}
