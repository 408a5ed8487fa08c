/*
 * Wraps a native mount-point selection callback so managed code can call it and also answer calls
 * from the driver. The public constructor creates and owns the native object, keeps a weak GC
 * handle to the wrapper, and adds that handle to a static map keyed by the native pointer, but
 * only when SwigDerivedClassHasMethod reports selectMountPointList. It then hands the native side
 * a static delegate. When the driver calls back, the static dispatcher finds the wrapper by
 * pointer and runs its selectMountPointList. Dispose deletes the native object and removes the map
 * entry.
 */
using App.ElectronicBubble;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
public partial class IMountPointRequestCallbackProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before deleting, so a
  /// second Dispose or the finalizer never deletes twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal IMountPointRequestCallbackProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IMountPointRequestCallbackProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMountPointRequestCallbackProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_IMountPointRequestCallbackProxy(swigCPtr);
          // Runs before the pointer is zeroed below, because the map entry is keyed by
          // swigCPtr.Handle.
          swigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    if (obj == null)
        return false;
    // Compares native pointers, so two wrappers around the same native object are equal. An object
    // of another type gives a null handle and compares unequal.
    return (obj as IMountPointRequestCallbackProxy)?.swigCPtr.Handle == swigCPtr.Handle;
  }

  public override int GetHashCode() {
    // Truncates the pointer to 32 bits. Equal handles still give equal hashes, which keeps this
    // consistent with Equals.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual string selectMountPointList(MountPointListProxy mountPointList) {
    string ret = NativeGnss.IMountPointRequestCallbackProxy_selectMountPointList(swigCPtr, MountPointListProxy.GetCPtr(mountPointList));
    // Errors raised natively during the call are stored, then rethrown here once the call has
    // returned.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public IMountPointRequestCallbackProxy() : this(NativeGnss.new_IMountPointRequestCallbackProxy(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    // Runs only after the creation check, so a failed native creation never registers a handle.
    SwigDirectorConnect();
  }

  /// <summary>
  /// Held in a static field so the delegate given to native code is never collected while the type
  /// is loaded.
  /// </summary>
  static SelectMountPointListCallback swigDelegate0 = new SelectMountPointListCallback(SwigDirectorselectMountPointList);

  static Type[] swigMethodTypes0 = new Type[] { typeof(MountPointListProxy) };
  static Dictionary<System.IntPtr, GCHandle> swigSelfToGCHandleMap = new Dictionary<System.IntPtr, GCHandle>();
  GCHandle swigGCHandle;

  private void SwigDirectorConnect() {
    IMountPointRequestCallbackProxy self = this;
    // The handle is weak, so the map does not keep the wrapper alive. A collected wrapper leaves a
    // null Target, and the dispatcher then returns an empty string.
    swigGCHandle = GCHandle.Alloc(self, GCHandleType.Weak);
    if (SwigDerivedClassHasMethod("selectMountPointList", swigMethodTypes0)) {
      lock (swigSelfToGCHandleMap) {
        swigSelfToGCHandleMap.Add(swigCPtr.Handle, swigGCHandle);
      }
    }
    NativeGnss.IMountPointRequestCallbackProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void swigDirectorDisconnect() {
    lock (swigSelfToGCHandleMap) {
      swigSelfToGCHandleMap.Remove(swigCPtr.Handle);
    }
  }

  private static string SwigDirectorselectMountPointList(IntPtr swigCPtr, IntPtr mountPointListObj) {
    GCHandle handle;
    lock (swigSelfToGCHandleMap) {
      // A callback for a pointer that was never registered or is already disconnected selects no
      // mount point.
      if (!swigSelfToGCHandleMap.TryGetValue(swigCPtr, out handle)) return string.Empty;
    }
    IMountPointRequestCallbackProxy target = handle.Target as IMountPointRequestCallbackProxy;
    if (target == null) return string.Empty;
    // The list is wrapped without ownership, so disposing the wrapper never frees the driver's
    // list. The selection runs outside the lock.
    return target.selectMountPointList(new MountPointListProxy(mountPointListObj, false));
  }

  public delegate string SelectMountPointListCallback(IntPtr swigCPtr, IntPtr mountPointListObj);
}
}
