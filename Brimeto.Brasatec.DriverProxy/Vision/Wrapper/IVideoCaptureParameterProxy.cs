/*
 * Wraps a native video capture parameter object as a specialised capture parameter, keeping its
 * own pointer while giving the base class the pointer converted to the base type. Disposal deletes
 * the native object only when this wrapper owns it, clears the handle, then lets the base release
 * its state. Equality and hashing go by native address.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

public class IVideoCaptureParameterProxy : ICaptureParameterProxy {
  private HandleRef swigCPtr;

  internal IVideoCaptureParameterProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IVideoCaptureParameterProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IVideoCaptureParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IVideoCaptureParameterProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes; a non-owning one, such as an element returned from a
        // vector, just drops its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IVideoCaptureParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (object.ReferenceEquals(this, obj)) {
      return true;
    } else if(!(obj is IVideoCaptureParameterProxy)) {
      return false;
    }
    return ((IVideoCaptureParameterProxy)obj).swigCPtr.Handle == swigCPtr.Handle;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}

}
