/*
 * Lets managed code receive native scan-state callbacks by subclassing a wrapped native listener
 * and overriding onScanStateChange. The public constructor creates an owned native listener and
 * connects it by handing one static delegate to the native side. If the subclass overrides the
 * method, the native pointer is also mapped to a weak handle to the instance. Callbacks find the
 * instance through that map, and Dispose deletes the listener and removes its entry.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using App.Scanning;

public partial class IScanStateListenerProxy : IDisposable {
  internal IScanStateListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef ToHandleRef(IScanStateListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IScanStateListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IScanStateListenerProxy(swigCPtr);
          // This must run before the handle is zeroed below, because the map is keyed by this
          // pointer.
          UnRegisterDirectorFor(swigCPtr.Handle);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IScanStateListenerProxy) {
      IScanStateListenerProxy p = (IScanStateListenerProxy)obj;
      equal = (swigCPtr.Handle == p.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The base version calls the native implementation; a subclass override is what receives native
  /// callbacks.
  /// </summary>
  public virtual void onScanStateChange(ScanStateUpdateProxy scanStateUpdate) {
    NativeBindings.IScanStateListenerProxy_onScanStateChange(swigCPtr, ScanStateUpdateProxy.GetCPtr(scanStateUpdate));
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  /// <summary>
  /// This is the native callback's signature: the listener's native pointer and a pointer to the
  /// update.
  /// </summary>
  public delegate void NativeScanStateCallback(IntPtr listenerPtr, IntPtr scanStateUpdate);

  public IScanStateListenerProxy() : this(NativeBindings.new_IScanStateListenerProxy(), true) {
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    System.Collections.Generic.Dictionary<IntPtr, GCHandle> tmpDictionary = swigDelegateMap;
    // A weak handle lets a registered listener still be collected. The callback then finds a null
    // Target and skips it.
    GCHandle weakThisHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    swigGCHandle = weakThisHandle;
    {
      bool methodOverride = SwigDerivedClassHasMethod("onScanStateChange", swigMethodTypes0);
      if (methodOverride)
      {
        lock(tmpDictionary)
        {
          // Dictionary.Add throws if this native pointer is already registered.
          swigDelegateMap.Add(swigCPtr.Handle, weakThisHandle);
        }
      }
      // The delegate is passed whether or not the method is overridden.
      NativeBindings.IScanStateListenerProxy_director_connect(swigCPtr, swigDelegate0);
    }
  }

  private void UnRegisterDirectorFor(IntPtr swigCPtrObserver) {
    System.Collections.Generic.Dictionary<IntPtr, GCHandle> tmpDictionary = swigDelegateMap;
    lock(tmpDictionary)
    {
      swigDelegateMap.Remove(swigCPtrObserver);
    }
  }
  private static void swigDirectorCallback_onScanStateChange(IntPtr listenerPtr, IntPtr scanStateUpdate) {
    System.Collections.Generic.Dictionary<IntPtr, GCHandle> tmpDictionary = swigDelegateMap;
    GCHandle tmpHandle;
    lock(tmpDictionary)
    {
      // The lookup is keyed by the native listener pointer; an unregistered pointer is ignored.
      if (!swigDelegateMap.TryGetValue(listenerPtr, out tmpHandle))
        return;
    }
    // The call runs outside the lock, and a collected listener is skipped. The update is wrapped
    // as non-owning (false).
    IScanStateListenerProxy listener = tmpHandle.Target as IScanStateListenerProxy;
    if (listener != null)
      listener.onScanStateChange(new ScanStateUpdateProxy(scanStateUpdate, false));
  }

  /// <summary>
  /// A static field keeps the delegate reachable while native code holds a pointer to it.
  /// </summary>
  private static NativeScanStateCallback swigDelegate0 = new NativeScanStateCallback(swigDirectorCallback_onScanStateChange);
  /// <summary>
  /// This is the parameter list used to look for an onScanStateChange override taking a
  /// ScanStateUpdateProxy.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(ScanStateUpdateProxy) };
  /// <summary>
  /// All instances share this map, which is guarded by locking the dictionary itself.
  /// </summary>
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDelegateMap = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();

  protected bool swigCMemOwn;
  private HandleRef swigCPtr;
  private GCHandle swigGCHandle;

}

}
