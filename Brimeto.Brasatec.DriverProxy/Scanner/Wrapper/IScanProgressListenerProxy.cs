/*
 * Wraps a native scan-progress listener and lets native code call back into a C# subclass. The
 * public constructor creates an owned native object and connects one static delegate to it. A weak
 * GCHandle is stored in a static dictionary keyed by the native pointer, and the delegate looks
 * that handle up and calls onScanProgress on the managed object. Dispose removes the entry again,
 * after which callbacks for that pointer are ignored.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.Scanning;

public partial class IScanProgressListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private GCHandle gch;
  /// <summary>
  /// Kept static so the delegate passed to native code stays reachable for the life of the process.
  /// </summary>
  private static SwigDelegateIScanProgressListenerProxy_0 swigDelegate0 = new SwigDelegateIScanProgressListenerProxy_0(SwigDirectorMethodonScanProgress);
  private static Type[] swigMethodTypes1 = new Type[] { typeof(ScanProgressUpdateProxy) };
  /// <summary>
  /// Maps native pointers to their listeners. It is shared by all instances, so every access takes
  /// a lock on it.
  /// </summary>
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDerivedReferences = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();

  public delegate void SwigDelegateIScanProgressListenerProxy_0(IntPtr jarg1, IntPtr jarg2);

  internal IScanProgressListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IScanProgressListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IScanProgressListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.IScanProgressListenerProxy_release(swigCPtr);
          // The entry is removed only for owned listeners, the only kind the public constructor
          // registers.
          SwigDirectordeleteDirector();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IScanProgressListenerProxy) {
      IntPtr otherHandle = ((IScanProgressListenerProxy)obj).swigCPtr.Handle;
      equal = (this.swigCPtr.Handle.ToInt64() == otherHandle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void onScanProgress(ScanProgressUpdateProxy scanProgressUpdate) {
    // The base implementation forwards the update to the native listener. A subclass override
    // replaces it and receives calls from native code.
    NativeBindings.IScanProgressListenerProxy_onScanProgress(swigCPtr, ScanProgressUpdateProxy.GetCPtr(scanProgressUpdate));
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  /// <summary>
  /// The error check runs before connecting, so a failed native construction never registers a
  /// callback.
  /// </summary>
  public IScanProgressListenerProxy() : this(NativeBindings.new_IScanProgressListenerProxy(), true) {
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // A weak handle does not keep the listener alive, so native code alone cannot keep it from
    // being collected.
    gch = GCHandle.Alloc(this, GCHandleType.Weak);
    // The listener is registered only when SwigDerivedClassHasMethod reports a subclass version of
    // onScanProgress. Without one, callbacks find no entry and return.
    if (SwigDerivedClassHasMethod("onScanProgress", swigMethodTypes1)) {
      lock (swigDerivedReferences) {
        swigDerivedReferences.Add(swigCPtr.Handle, gch);
      }
    }
    NativeBindings.IScanProgressListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void SwigDirectordeleteDirector() {
    lock (swigDerivedReferences) {
      swigDerivedReferences.Remove(swigCPtr.Handle);
    }
  }

  private static void SwigDirectorMethodonScanProgress(IntPtr objectReference, IntPtr jarg1) {
    GCHandle gch;
    lock (swigDerivedReferences) {
      // A pointer that was never registered or already removed is ignored; the callback runs
      // after the lock is released.
      if (!swigDerivedReferences.TryGetValue(objectReference, out gch)) return;
    }
    // Target is null once the weakly held listener has been collected, and the update is then
    // dropped. The update wrapper is non-owning, so it never releases the native update.
    IScanProgressListenerProxy target = gch.Target as IScanProgressListenerProxy;
    if (target != null) target.onScanProgress(new ScanProgressUpdateProxy(jarg1, false));
  }
}

}
