/*
 * Wraps a native object that carries one RTX initialization state; the state is set from an enum
 * value at construction and read back through getState. The wrapper may own the native object, and
 * Dispose, called directly or through the finalizer, deletes it at most once and then zeroes the
 * handle. Equality and hashing go by the native address, not by the stored state.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;

public class RTXInitializationStateUpdateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RTXInitializationStateUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(RTXInitializationStateUpdateProxy obj) {
    if (obj != null)
      return obj.swigCPtr;
    else
      return new HandleRef(null, IntPtr.Zero);
  }

  ~RTXInitializationStateUpdateProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::App.ElectronicBubble.NativeGnss.CSharp_delete_RTXInitializationStateUpdateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool ret = false; 
    if (obj != null) {
        RTXInitializationStateUpdateProxy other = obj as RTXInitializationStateUpdateProxy;
        // Two wrappers over the same native object compare equal. So do two disposed wrappers,
        // since both of their handles are zero.
        if (other != null) 
        	ret = (this.swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64());
    }
    return ret; 
  } 

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The enum is passed as its int value. Any exception the native side left pending is thrown
  /// before the new object can be used.
  /// </summary>
  public RTXInitializationStateUpdateProxy(RTXInitializationStateProxy state) : this(global::App.ElectronicBubble.NativeGnss.CSharp_new_RTXInitializationStateUpdateProxy((int)state), true) {
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
  }

  public RTXInitializationStateProxy getState() {
    RTXInitializationStateProxy ret = (RTXInitializationStateProxy)global::App.ElectronicBubble.NativeGnss.CSharp_RTXInitializationStateUpdateProxy_getState(swigCPtr);
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}
}
