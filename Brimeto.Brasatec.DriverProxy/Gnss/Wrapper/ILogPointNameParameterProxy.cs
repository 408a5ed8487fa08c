/*
 * Wraps a native point-name log parameter and exposes reading and writing its name. The base proxy
 * holds the upcast pointer while this class keeps the subtype pointer for its own calls and
 * deletion, and the shared ownership flag ensures only one of them deletes.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ILogPointNameParameterProxy : ILogParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor gets the upcast address and stores the same ownership flag. This class
  /// keeps the original pointer for the calls below.
  /// </summary>
  internal ILogPointNameParameterProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.ILogPointNameParameter_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetPointNameCPtr(ILogPointNameParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogPointNameParameterProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes through the subtype function, then clears swigCMemOwn so that the base Dispose skips
  /// its own delete and only zeroes its pointer.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeGnss.delete_ILogPointNameParameter(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ILogPointNameParameterProxy) {
      ILogPointNameParameterProxy p = (ILogPointNameParameterProxy)obj;
      equal = (p.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  /// <summary>
  /// Hashes the subtype address, which fits the Equals override above.
  /// </summary>
  public override int GetHashCode() {
    return (int) swigCPtr.Handle.ToInt64();
  }

  public virtual string getName() {
    string ret = NativeGnss.ILogPointNameParameter_getName(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setName(string name) {
    // Any exception left pending by the native setter is rethrown here.
    NativeGnss.ILogPointNameParameter_setName(swigCPtr, name);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
