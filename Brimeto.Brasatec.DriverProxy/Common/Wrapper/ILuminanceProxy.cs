/*
 * Wraps a native luminance object and can view one as a one-byte luminance. An instance either
 * adopts an existing pointer with a chosen ownership or, through the parameterless constructor,
 * creates a new native object that it owns and later deletes in Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ILuminanceProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ILuminanceProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ILuminanceProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILuminanceProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        TorvaDorCommonPINVOKE.delete_ILuminanceProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ILuminanceProxy) {
      IntPtr handle = ((ILuminanceProxy)obj).swigCPtr.Handle;
      equal = (handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// A null luminance passes a zero handle via getCPtr. A zero result from native code yields null.
  /// </summary>
  public static IOneByteLuminanceProxy getOneByteLuminance(ILuminanceProxy luminance) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ILuminanceProxy_getOneByteLuminance(ILuminanceProxy.getCPtr(luminance));
    // Created without ownership, so disposing the returned wrapper never deletes the native object
    // it points to.
    IOneByteLuminanceProxy ret = (cPtr == IntPtr.Zero) ? null : new IOneByteLuminanceProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The pending-exception check runs after the native allocation and after this wrapper has taken
  /// ownership of the new object.
  /// </summary>
  public ILuminanceProxy() : this(TorvaDorCommonPINVOKE.new_ILuminanceProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
