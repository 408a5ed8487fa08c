/*
 * Gives a read-only managed view of a native driver-information object. Each getter passes the
 * held handle to a native function, rethrows any error that call queued, and returns the native
 * string. Dispose deletes the native object only when this proxy owns it, and both Dispose and the
 * finalizer leave a zero handle behind.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IDriverInformationProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IDriverInformationProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle; HandleRef also keeps the wrapper from being collected while a
  /// native call is using it.
  /// </summary>
  public static HandleRef getCPtr(IDriverInformationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDriverInformationProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // A proxy created with cMemoryOwn false never deletes the native object; calling Dispose again
    // only repeats SuppressFinalize.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;

          TorvaDorCommonPINVOKE.delete_IDriverInformationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    IDriverInformationProxy other = obj as IDriverInformationProxy;
    if (other == null)
      return false;
    // Equality is by native address, so two proxies over one native object are equal.
    return this.swigCPtr.Handle == other.swigCPtr.Handle;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual string getUniqueId() {
    string ret = TorvaDorCommonPINVOKE.IDriverInformationProxy_getUniqueId(swigCPtr);
    // Checked before returning, so a native failure surfaces as an exception instead of a returned
    // string.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getDisplayName() {
    string ret = TorvaDorCommonPINVOKE.IDriverInformationProxy_getDisplayName(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getVersion() {
    string ret = TorvaDorCommonPINVOKE.IDriverInformationProxy_getVersion(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getCopyright() {
    string ret = TorvaDorCommonPINVOKE.IDriverInformationProxy_getCopyright(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getLicenseName() {
    string ret = TorvaDorCommonPINVOKE.IDriverInformationProxy_getLicenseName(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
