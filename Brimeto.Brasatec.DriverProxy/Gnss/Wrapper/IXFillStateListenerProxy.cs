/*
 * Lets .NET code receive XFill state callbacks from a native listener. The default constructor
 * creates and owns a native listener, then connects it by storing a weak GCHandle to the wrapper
 * in a static map keyed by native address and handing a static delegate to native code. When
 * native code fires, the static entry point looks up that address, resolves the weak handle and
 * calls the instance's onXFillStateChanged. Dispose deletes an owned native listener and then
 * removes its map entry.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public partial class IXFillStateListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private GCHandle swigGCHandle;

  internal IXFillStateListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IXFillStateListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IXFillStateListenerProxy() {
    Dispose();
  }

  /// <summary>
  /// Only an owning wrapper deletes the native listener and leaves the callback map; a non-owning
  /// one just drops its pointer. Ownership is cleared first, so a second call or the finalizer
  /// cannot delete twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_IXFillStateListenerProxy(swigCPtr);
          SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality and the hash both follow the native address, so two wrappers over one listener are
  /// equal; the hash keeps only the low 32 bits.
  /// </summary>
  public override bool Equals(object obj) {
    return (obj as IXFillStateListenerProxy) != null && ((IXFillStateListenerProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public delegate void NativeXFillStateCallback(IntPtr cPtr, IntPtr xfillStateUpdate);

  /// <summary>
  /// Kept in a static field so the delegate given to native code stays reachable for as long as the
  /// type is loaded.
  /// </summary>
  private static NativeXFillStateCallback swigDelegate0 = new NativeXFillStateCallback(SwigDirectorOnXFillStateChanged);

  public virtual void onXFillStateChanged(XFillStateUpdateProxy xfillStateUpdate) {
    NativeGnss.CSharp_IXFillStateListenerProxy_onXFillStateChanged(swigCPtr, XFillStateUpdateProxy.GetHandle(xfillStateUpdate));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  static private Type[] swigMethodTypes0 = new Type[] { typeof(XFillStateUpdateProxy) };

  public IXFillStateListenerProxy() : this(NativeGnss.CSharp_new_IXFillStateListenerProxy(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    GCHandle gch = GCHandle.Alloc(this, GCHandleType.Weak);
    swigGCHandle = gch;
    if (SwigDerivedClassHasMethod("onXFillStateChanged", swigMethodTypes0)) {
      lock (swigGCHandleMap) {
        swigGCHandleMap.Add(swigCPtr.Handle, swigGCHandle);
      }
    }
    NativeGnss.CSharp_IXFillStateListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void SwigDirectorDisconnect() {
    lock (swigGCHandleMap) {
      swigGCHandleMap.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Entry point from native code. Updates are ignored when the pointer was never registered or
  /// was already removed, or when the listener was collected. The handler runs outside the lock.
  /// </summary>
  private static void SwigDirectorOnXFillStateChanged(IntPtr cPtr, IntPtr xfillStateUpdate) {
    GCHandle gch;
    lock (swigGCHandleMap) {
      if (!swigGCHandleMap.TryGetValue(cPtr, out gch)) return;
    }
    IXFillStateListenerProxy target = gch.Target as IXFillStateListenerProxy;
    if (target != null) target.onXFillStateChanged(new XFillStateUpdateProxy(xfillStateUpdate, false));
  }

  /// <summary>
  /// Keyed by native listener address, and holds only wrappers for which SwigDerivedClassHasMethod
  /// returned true when connecting.
  /// </summary>
  private static Dictionary<IntPtr, GCHandle> swigGCHandleMap = new Dictionary<IntPtr, GCHandle>();
}

}
