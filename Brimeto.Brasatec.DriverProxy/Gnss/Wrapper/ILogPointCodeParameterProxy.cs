/*
 * Wraps a native point-code log parameter and exposes getting and setting its code string. It
 * extends the general parameter proxy, which holds an upcast pointer, while this class keeps the
 * subtype pointer used for its own calls and its own delete.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ILogPointCodeParameterProxy : ILogParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer and this class keeps the raw one. Each class therefore
  /// passes its native functions the pointer type they expect.
  /// </summary>
  internal ILogPointCodeParameterProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ILogPointCodeParameter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetPointCodeCPtr(ILogPointCodeParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogPointCodeParameterProxy() {
    Dispose();
  }

  /// <summary>
  /// The flag is cleared before base.Dispose runs, so the base sees no ownership and only the
  /// subtype delete happens.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeGnss.delete_ILogPointCodeParameter(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Compares the subtype pointer, not the upcast one held by the base.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ILogPointCodeParameterProxy) {
      ILogPointCodeParameterProxy p = (ILogPointCodeParameterProxy)obj;
      equal = (p.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int) swigCPtr.Handle.ToInt64();
  }

  public virtual string getCode() {
    string ret = NativeGnss.ILogPointCodeParameter_getCode(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setCode(string code) {
    // The exception check follows the setter too, so a native failure is rethrown here.
    NativeGnss.ILogPointCodeParameter_setCode(swigCPtr, code);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
