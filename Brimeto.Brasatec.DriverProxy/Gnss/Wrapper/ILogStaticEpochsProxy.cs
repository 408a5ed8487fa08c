/*
 * Wraps a native log entry that reports a count of static epochs as a uint. The count is read
 * through NativeGnss on each call using the stored native pointer.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ILogStaticEpochsProxy : ILogInfoProxy {
  private HandleRef swigCPtr;

  internal ILogStaticEpochsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_ILogStaticEpochsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ILogStaticEpochsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogStaticEpochsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_ILogStaticEpochsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (obj == null)
      return false;

    if (!(obj is ILogStaticEpochsProxy))
      return false;

    HandleRef p = ((ILogStaticEpochsProxy)obj).swigCPtr;

    return (swigCPtr.Handle.ToInt64()  == p.Handle.ToInt64());
  }

  public override int GetHashCode() {
    // Casting the 64-bit address to int keeps only its low 32 bits, so distinct wrappers can share
    // a hash code, though equal ones always match.
    return ((int)swigCPtr.Handle.ToInt64());
  }

  public virtual uint getEpochs() {
    // The count comes back as a uint, so callers never see a negative value; a native failure is
    // rethrown below instead of being returned.
    uint ret = NativeGnss.CSharp_ILogStaticEpochsProxy_getEpochs(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
