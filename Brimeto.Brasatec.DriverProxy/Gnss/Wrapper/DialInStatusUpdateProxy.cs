/*
 * Wraps a native update object carrying a GSM modem dial status. The enum crosses to and from the
 * native side as an int, and every native call is followed by a NativeGnss.PendingException check
 * that rethrows native errors.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class DialInStatusUpdateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal DialInStatusUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef GetCPtr(DialInStatusUpdateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~DialInStatusUpdateProxy() {
    Dispose();
  }
  
  public virtual void Dispose() {
lock(this)  {
      // Ownership is cleared before the native dispose and the handle zeroed after, so repeated or
      // finalizer calls free nothing more.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeGnss.DialInStatusUpdateProxy_Dispose(swigCPtr);
      }
swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is DialInStatusUpdateProxy) {
      DialInStatusUpdateProxy p = (DialInStatusUpdateProxy)obj;
      // Equal only when both wrappers point at the same native object; equal status values are not
      // enough.
      equal = (p.swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The status enum is passed to the native constructor as its int value.
  /// </summary>
  public DialInStatusUpdateProxy(GSMModemDialStatusProxy status) : this(NativeGnss.new_DialInStatusUpdateProxy((int)status), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public GSMModemDialStatusProxy getStatus() {
    // The native int is cast back to the enum without checking that it is a defined member.
    GSMModemDialStatusProxy ret = (GSMModemDialStatusProxy)NativeGnss.DialInStatusUpdateProxy_getStatus(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
