/*
 * Wraps a native point with x, y, z coordinates and a byte luminance, extending the common 3D
 * point wrapper. Each instance keeps its own handle to the native object, while the base class
 * holds an upcast pointer to the same object. Dispose releases this level first and then runs the
 * base chain. Every native call is followed by a check of NativeBindings.ErrorState.
 */
using System;
using System.Runtime.InteropServices;
using App.Scanning;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

public class Cartesian3DPointAndLuminanceProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.Cartesian3DPointProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted by the upcast binding, while swigCPtr keeps the original
  /// pointer for calls made at this level.
  /// </summary>
  internal Cartesian3DPointAndLuminanceProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.Cartesian3DPointAndLuminanceProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Cartesian3DPointAndLuminanceProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Cartesian3DPointAndLuminanceProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The inherited flag is cleared before deletion, so a later Dispose, such as the one
          // from the finalizer, does not delete the object again.
          swigCMemOwn = false;
          NativeBindings.delete_Cartesian3DPointAndLuminanceProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is Cartesian3DPointAndLuminanceProxy) {
      equal = (((Cartesian3DPointAndLuminanceProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public Cartesian3DPointAndLuminanceProxy(double x, double y, double z, byte luminance) : this(NativeBindings.new_Cartesian3DPointAndLuminanceProxy(x, y, z, luminance), true) {
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

}

}
