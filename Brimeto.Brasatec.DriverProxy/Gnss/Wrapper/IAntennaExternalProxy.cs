/*
 * Extends the antenna wrapper with an external-antenna view of the same native object. It adds
 * setters for the ID and serial number and a static lookup that turns a base antenna into this
 * type. The base class keeps an upcast pointer while this class keeps the derived pointer, and
 * disposal deletes through the derived pointer before the base finishes its own cleanup.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class IAntennaExternalProxy : IAntennaProxy {
  /// <summary>
  /// This holds the derived-type pointer, while the base holds the upcast pointer to the same
  /// native object.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The native upcast is needed because a C++ base-class pointer can differ in address from the
  /// derived pointer. Passing cPtr straight to the base would give base-class calls the wrong
  /// address.
  /// </summary>
  internal IAntennaExternalProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_IAntennaExternalProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetAntennaExternalHandle(IAntennaExternalProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAntennaExternalProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // swigCMemOwn is inherited from the base. Clearing it before the delete means any ownership
      // check in base.Dispose sees it already released.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeGnss.CSharp_delete_IAntennaExternalProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IAntennaExternalProxy)
      equal = (((IAntennaExternalProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    // The pointer is truncated to its low 32 bits, which keeps the hash consistent with pointer
    // equality.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void setID(int id) {
    NativeGnss.CSharp_IAntennaExternalProxy_setID(swigCPtr, id);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void setSerialNumber(string serialNumber) {
    NativeGnss.CSharp_IAntennaExternalProxy_setSerialNumber(swigCPtr, serialNumber);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public static IAntennaExternalProxy getAntennaExternal(IAntennaProxy iObj) {
    IntPtr cPtr = NativeGnss.CSharp_IAntennaExternalProxy_getAntennaExternal(IAntennaProxy.GetAntennaHandle(iObj));
    // A zero pointer from native code yields null. Otherwise the wrapper is created without
    // ownership, so disposing it does not delete the native antenna that iObj still refers to.
    IAntennaExternalProxy ret = (cPtr == IntPtr.Zero) ? null : new IAntennaExternalProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
