/*
 * Wraps a native list of mount point names. The list can be built empty, from a StringVectorGNSS,
 * or as a copy of another list, and is read back as a StringVectorGNSS. Each public constructor
 * wraps the new native object with ownership, so Dispose deletes it. After every native call, any
 * pending native exception is rethrown.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

public class MountPointListProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MountPointListProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(MountPointListProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MountPointListProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_MountPointListProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    MountPointListProxy rhs = obj as MountPointListProxy;
    if (rhs == null) return false;
    return (swigCPtr.Handle.ToInt64() == rhs.swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The string vector is passed through its GetHandle accessor rather than a GetCPtr accessor.
  /// </summary>
  public MountPointListProxy(StringVectorGNSS mountPointList) : this(NativeGnss.CSharp_new_MountPointListProxy__SWIG_0(StringVectorGNSS.GetHandle(mountPointList)), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public MountPointListProxy() : this(NativeGnss.CSharp_new_MountPointListProxy__SWIG_1(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  /// <summary>
  /// A null copyMe reaches the native side as a zero pointer, because GetCPtr maps null to an empty
  /// handle.
  /// </summary>
  public MountPointListProxy(MountPointListProxy copyMe) : this(NativeGnss.CSharp_new_MountPointListProxy__SWIG_2(MountPointListProxy.GetCPtr(copyMe)), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public StringVectorGNSS getList() {
    // The returned vector is wrapped with ownership set to false, unlike the objects that this
    // class's constructors create.
    StringVectorGNSS ret = new StringVectorGNSS(NativeGnss.CSharp_MountPointListProxy_getList(swigCPtr), false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
