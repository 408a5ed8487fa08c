/*
 * Wraps a native positioning-settings object so managed code can create it, read its parameter
 * vector and add parameters. The wrapper holds a native pointer and an ownership flag, and Dispose
 * or the finalizer deletes the native object only when that flag is set. After each native call,
 * any exception the native side left pending is taken and thrown here.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class PositioningSettingsProxy : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper is not collected while a
  /// native call is still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PositioningSettingsProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(PositioningSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PositioningSettingsProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete call, so a second Dispose from the finalizer or
        // from user code cannot delete the same native object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_PositioningSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj)
  {
    var items = obj as PositioningSettingsProxy;
    return (null != items) && this.swigCPtr.Handle.ToInt64() == items.swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode()
  {
      return (int)this.swigCPtr.Handle.ToInt64();
  }

  public PositioningSettingsProxy() : this(NativeGnss.CSharp_new_PositioningSettingsProxy(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  /// <summary>
  /// The vector wrapper is created with ownership false, so disposing it leaves the native vector
  /// to this settings object.
  /// </summary>
  public IPositioningParameterVector getParameters() {
    IPositioningParameterVector ret = new IPositioningParameterVector(NativeGnss.CSharp_PositioningSettingsProxy_getParameters(swigCPtr), false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public void add(IPositioningParameterProxy positioningParameter) {
    NativeGnss.CSharp_PositioningSettingsProxy_add(swigCPtr, IPositioningParameterProxy.GetParameterHandle(positioningParameter));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
