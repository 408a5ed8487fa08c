/*
 * Wraps a native panoramic capture parameter as a subclass of ICaptureParameterProxy. The
 * constructor gives the base an upcast pointer and keeps the original pointer itself. Dispose
 * deletes through that derived pointer when the object is owned and then disposes the base.
 * Equality and hashing compare the derived pointer only.
 */
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IPanoramicCaptureParameterProxy : ICaptureParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer and the same ownership flag go to the base; swigCMemOwn is the inherited
  /// field.
  /// </summary>
  internal IPanoramicCaptureParameterProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IPanoramicCaptureParameterProxyUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IPanoramicCaptureParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPanoramicCaptureParameterProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Deletion goes through the derived pointer, not the upcast one held by the base.
          NativeMethods.delete_IPanoramicCaptureParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs after the derived pointer is zeroed, so the base tears down its own state last.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool result = false;
    IPanoramicCaptureParameterProxy o = obj as IPanoramicCaptureParameterProxy;
    if (o != null)
      result = (swigCPtr.Handle == o.swigCPtr.Handle);
    return result;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}

}
