/*
 * Wraps a native container of satellites, which can be built empty, from a satellite vector, or as
 * a copy of another container. Every constructor asks NativeGnss for a new native object, takes
 * ownership of it, and throws any exception the native call left pending. The wrapper deletes its
 * native object at most once, on Dispose or finalization. It compares equal to another wrapper
 * only when both hold the same native address.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;

public class SatelliteContainerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SatelliteContainerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(SatelliteContainerProxy obj) {
    if (obj != null)
      return obj.swigCPtr;
    else
      return new HandleRef(null, IntPtr.Zero);
  }

  ~SatelliteContainerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::App.ElectronicBubble.NativeGnss.CSharp_delete_SatelliteContainerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool ret = false; 
    if (obj != null) {
        SatelliteContainerProxy other = obj as SatelliteContainerProxy;
        if (other != null) 
        	ret = (this.swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64());
    }
    return ret; 
  } 

  public override int GetHashCode() {
    // The 64-bit address is truncated to int; equal handles still give equal hashes, which keeps
    // this consistent with Equals.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public SatelliteContainerProxy() : this(global::App.ElectronicBubble.NativeGnss.CSharp_new_SatelliteContainerProxy__SWIG_0(), true) {
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
  }

  public SatelliteContainerProxy(ISatelliteVector satellites) : this(global::App.ElectronicBubble.NativeGnss.CSharp_new_SatelliteContainerProxy__SWIG_1(ISatelliteVector.GetHandle(satellites)), true) {
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
  }

  public ISatelliteVector getSatellites() {
    // Ownership is false, so the returned vector wrapper never deletes its native object, and
    // disposing it leaves the container intact.
    ISatelliteVector ret = new ISatelliteVector(global::App.ElectronicBubble.NativeGnss.CSharp_SatelliteContainerProxy_getSatellites(swigCPtr), false);
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// copyMe's handle is passed through GetHandleRef, so a null copyMe reaches the native call as a
  /// zero pointer.
  /// </summary>
  public SatelliteContainerProxy(SatelliteContainerProxy copyMe) : this(global::App.ElectronicBubble.NativeGnss.CSharp_new_SatelliteContainerProxy__SWIG_2(SatelliteContainerProxy.GetHandleRef(copyMe)), true) {
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
  }

}

}
