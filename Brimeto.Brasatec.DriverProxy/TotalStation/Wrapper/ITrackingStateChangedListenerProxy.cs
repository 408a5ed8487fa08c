/*
 * Lets managed code receive native tracking-state notifications. The public constructor creates a
 * native listener and connects it. Connecting stores a weak GCHandle to the wrapper in a static
 * dictionary keyed by the native address, but only when SwigDerivedClassHasMethod reports an
 * override of trackingStateChanged. It then passes one static delegate to native code. Native
 * callbacks land in SwigDirectorTrackingStateChanged, which finds the wrapper by address and calls
 * its virtual trackingStateChanged. Dispose releases the native reference and removes the
 * dictionary entry.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Threading;
using AutolockCalibrationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

public partial class ITrackingStateChangedListenerProxy : IDisposable {
  private HandleRef csr;
  protected bool swigCMemOwn;

  internal ITrackingStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    csr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ITrackingStateChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.csr;
  }

  ~ITrackingStateChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(csr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeMethods.ITrackingStateChangedListenerProxy_RemoveReference(csr);
        // Disconnection happens only on the owning path, so a wrapper that does not own its native
        // object keeps its dictionary entry.
        swigDirectorDisconnect();
      }
      csr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ITrackingStateChangedListenerProxy)
      equal = (csr.Handle == ((ITrackingStateChangedListenerProxy)obj).csr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)csr.Handle.ToInt64();
  }

  public delegate void TrackingStateChangedCallback(IntPtr jarg1, IntPtr jarg2);
  /// <summary>
  /// Kept in a static field so the delegate handed to native code stays reachable for the life of
  /// the process.
  /// </summary>
  private static TrackingStateChangedCallback SwigDirectorinterfaceaccess_trackingStateChanged = new TrackingStateChangedCallback(SwigDirectorTrackingStateChanged);

  public virtual void trackingStateChanged(TrackingStateChangedEventProxy arg0) {
    NativeMethods.ITrackingStateChangedListenerProxy_trackingStateChanged(csr, TrackingStateChangedEventProxy.GetCPtr(arg0));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public ITrackingStateChangedListenerProxy() : this(NativeMethods.ITrackingStateChangedListenerProxy_ITrackingStateChangedListenerProxyInternal(), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    Dictionary<IntPtr, GCHandle> dictVar;
    bool lockTaken = false;
    // The handle is weak, so registration alone does not keep the listener alive; once it is
    // collected, Target is null and callbacks are dropped.
    GCHandle swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    swigGCHandleTS = swigGCHandle;
    // Without an override there is no entry, so native callbacks for this instance are ignored
    // rather than looping back into the native call in the base trackingStateChanged.
    if (SwigDerivedClassHasMethod("trackingStateChanged", swigMethodTypes0)) {
      dictVar = swigDirectorDict;
      try {
        Monitor.Enter(dictVar, ref lockTaken);
        // Dictionary.Add throws if this address is already a key.
        swigDirectorDict.Add(csr.Handle, swigGCHandleTS);
      }
      finally {
        if (lockTaken) Monitor.Exit(dictVar);
      }
    }
    // Native code is connected even when no entry was added.
    NativeMethods.ITrackingStateChangedListenerProxy_director_connect(csr, SwigDirectorinterfaceaccess_trackingStateChanged);
  }

  private void swigDirectorDisconnect() {
    Dictionary<IntPtr, GCHandle> dictVar;
    dictVar = swigDirectorDict;
    lock(dictVar) {
      swigDirectorDict.Remove(csr.Handle);
    }
  }

  private static void SwigDirectorTrackingStateChanged(IntPtr objectHandle, IntPtr jarg2) {
    Dictionary<IntPtr, GCHandle> dictVar;
    GCHandle objectGCHandle;
    dictVar = swigDirectorDict;
    lock(dictVar) {
      // A handle that was never registered, was already removed by Dispose or whose wrapper was
      // collected is ignored.
      if (!swigDirectorDict.TryGetValue(objectHandle, out objectGCHandle)) return;
    }
    ITrackingStateChangedListenerProxy target = (ITrackingStateChangedListenerProxy)objectGCHandle.Target;
    // The handler runs outside the dictionary lock, and the event wrapper is given false as its
    // ownership flag for the pointer native code supplied.
    if (target != null)
      target.trackingStateChanged(new TrackingStateChangedEventProxy(jarg2, false));
  }

  /// <summary>
  /// Parameter signature used to detect an override of trackingStateChanged taking a
  /// TrackingStateChangedEventProxy.
  /// </summary>
  private static Type [] swigMethodTypes0 = new Type[] { typeof(TrackingStateChangedEventProxy) };
  private GCHandle swigGCHandleTS;
  private static Dictionary<IntPtr, GCHandle> swigDirectorDict = new Dictionary<IntPtr, GCHandle>();
}

}
