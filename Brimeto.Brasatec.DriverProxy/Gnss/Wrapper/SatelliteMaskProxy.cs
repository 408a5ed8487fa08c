/*
 * Wraps a native satellite mask that collects parameters: it starts empty, grows through
 * addParameter, and exposes its parameters through getParameters. Each call forwards the handle to
 * NativeGnss and throws any exception the native side left pending. The wrapper owns the mask it
 * creates, deletes it at most once on Dispose or finalization, and compares to other wrappers by
 * native address.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;

public class SatelliteMaskProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SatelliteMaskProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(SatelliteMaskProxy obj) {
    if (obj != null)
      return obj.swigCPtr;
    else
      return new HandleRef(null, IntPtr.Zero);
  }

  ~SatelliteMaskProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::App.ElectronicBubble.NativeGnss.CSharp_delete_SatelliteMaskProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool ret = false; 
    if (obj != null) {
        SatelliteMaskProxy other = obj as SatelliteMaskProxy;
        if (other != null) 
        	ret = (this.swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64());
    }
    return ret; 
  } 

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public SatelliteMaskProxy() : this(global::App.ElectronicBubble.NativeGnss.CSharp_new_SatelliteMaskProxy(), true) {
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
  }

  public ISatelliteMaskParameterVector getParameters() {
    // The parameter vector wrapper is made with ownership false, so disposing it never deletes the
    // native vector.
    ISatelliteMaskParameterVector ret = new ISatelliteMaskParameterVector(global::App.ElectronicBubble.NativeGnss.CSharp_SatelliteMaskProxy_getParameters(swigCPtr), false);
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public void addParameter(ISatelliteMaskParameterProxy parameter) {
    // Only the parameter's handle is passed, and the managed parameter's own ownership flag is
    // left as it was. A null parameter arrives as a zero pointer.
    global::App.ElectronicBubble.NativeGnss.CSharp_SatelliteMaskProxy_addParameter(swigCPtr, ISatelliteMaskParameterProxy.GetHandleRef(parameter));
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
  }

}

}
