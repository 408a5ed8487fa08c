/*
 * Wraps a native point with coordinates, luminance and red, green and blue bytes, one level below
 * the luminance wrapper. A point is built either from three color bytes or from an RGB color model
 * wrapper. In both cases this wrapper owns the new native object, and a pending native error is
 * thrown as an exception after the call. Disposal clears this level's handle and then runs the
 * base chain.
 */
using System;
using System.Runtime.InteropServices;
using App.Scanning;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

public class Cartesian3DPointLuminanceRgbProxy : Cartesian3DPointAndLuminanceProxy {
  private HandleRef swigCPtr;

  internal Cartesian3DPointLuminanceRgbProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.Cartesian3DPointLuminanceRgbProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Cartesian3DPointLuminanceRgbProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Cartesian3DPointLuminanceRgbProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_Cartesian3DPointLuminanceRgbProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Equality is by native address only: two wrappers over the same native object are equal
  /// whatever their values, and wrappers of other types never are.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is Cartesian3DPointLuminanceRgbProxy) {
      equal = (((Cartesian3DPointLuminanceRgbProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public Cartesian3DPointLuminanceRgbProxy(double x, double y, double z, byte luminance, byte red, byte green, byte blue) : this(NativeBindings.new_Cartesian3DPointLuminanceRgbProxy__SWIG_0(x, y, z, luminance, red, green, blue), true) {
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  /// <summary>
  /// getCPtr turns a null color model into a zero handle, so in that case the native constructor
  /// receives a null pointer.
  /// </summary>
  public Cartesian3DPointLuminanceRgbProxy(double x, double y, double z, byte luminance, Brimeto.Brasatec.DriverProxy.Common.Wrapper.IRGBColorModelProxy rgbColorModel) : this(NativeBindings.new_Cartesian3DPointLuminanceRgbProxy__SWIG_1(x, y, z, luminance, Brimeto.Brasatec.DriverProxy.Common.Wrapper.IRGBColorModelProxy.getCPtr(rgbColorModel)), true) {
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

}

}
