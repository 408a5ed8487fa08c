/*
 * Wraps a native RGB colour with one byte per channel. It forwards the get and set of each channel
 * through the stored handle and overrides the base colour-model proxy's accessors. The three-byte
 * constructor creates a native object that this proxy owns, while the pointer constructor can also
 * wrap one it does not own. Each forwarded call checks for a pending native exception and rethrows
 * it before returning.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class RGBColorModelProxy : IRGBColorModelProxy {
  /// <summary>
  /// Holds the pointer of this type, while the base constructor receives the same object converted
  /// by the native upcast call.
  /// </summary>
  internal new HandleRef swigCPtr;

  public RGBColorModelProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.RGBColorModelProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(RGBColorModelProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RGBColorModelProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_RGBColorModelProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool check = false;
    // Equality depends on the native address alone, so two wrappers over the same object are
    // equal. Because Dispose zeroes the handle, any two disposed instances also compare equal.
    if (obj is RGBColorModelProxy) check = this.swigCPtr.Handle.ToInt64() == ((RGBColorModelProxy)obj).swigCPtr.Handle.ToInt64();
    return check;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }


  /// <summary>
  /// The native object is built first and then wrapped with ownership by this(...). Only after that
  /// is a pending exception from the creation call thrown.
  /// </summary>
  public RGBColorModelProxy(byte red, byte green, byte blue) : this(TorvaDorCommonPINVOKE.new_RGBColorModelProxy(red, green, blue), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte getRed() {
    byte ret = TorvaDorCommonPINVOKE.RGBColorModelProxy_getRed(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void setRed(byte red) {
    TorvaDorCommonPINVOKE.RGBColorModelProxy_setRed(swigCPtr, red);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte getGreen() {
    byte ret = TorvaDorCommonPINVOKE.RGBColorModelProxy_getGreen(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void setGreen(byte green) {
    TorvaDorCommonPINVOKE.RGBColorModelProxy_setGreen(swigCPtr, green);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte getBlue() {
    byte ret = TorvaDorCommonPINVOKE.RGBColorModelProxy_getBlue(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void setBlue(byte blue) {
    TorvaDorCommonPINVOKE.RGBColorModelProxy_setBlue(swigCPtr, blue);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
