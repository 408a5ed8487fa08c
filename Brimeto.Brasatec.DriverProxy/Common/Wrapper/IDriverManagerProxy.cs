/*
 * Serves as the managed front for a native driver manager. It loads drivers by library name under
 * an application license, releases drivers and sensors, and gets or sets the driver log path and a
 * serial number. Every call forwards the held handle plus the arguments' handles, then rethrows
 * any error the native side queued. Dispose deletes the native manager only when this proxy owns
 * it.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IDriverManagerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IDriverManagerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IDriverManagerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDriverManagerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // Ownership is cleared before the delete, so a repeat call or the finalizer never deletes
    // twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;

          TorvaDorCommonPINVOKE.delete_IDriverManagerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    IDriverManagerProxy other = obj as IDriverManagerProxy;
    if (other == null)
      return false;
    return this.swigCPtr.Handle == other.swigCPtr.Handle;
  }

  public override int GetHashCode() {
    // On 64-bit the handle is truncated to 32 bits, which can collide but stays consistent with
    // Equals.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual IDriverProxy loadDriver(string libraryName, IApplicationLicenseProxy applicationLicense) {
    // The driver proxy is created without ownership, so disposing it does not delete the native
    // driver; a null license is sent as a null pointer.
    IDriverProxy ret = new IDriverProxy(TorvaDorCommonPINVOKE.IDriverManagerProxy_loadDriver(swigCPtr, libraryName, IApplicationLicenseProxy.getCPtr(applicationLicense)), false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void freeDriver(IDriverProxy driver) {
    // Only the native handle is passed on; the managed proxy itself is neither disposed nor
    // cleared here.
    TorvaDorCommonPINVOKE.IDriverManagerProxy_freeDriver(swigCPtr, IDriverProxy.getCPtr(driver));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void freeSensor(IDriverProxy driver, ISensorProxy sensor) {
    TorvaDorCommonPINVOKE.IDriverManagerProxy_freeSensor(swigCPtr, IDriverProxy.getCPtr(driver), ISensorProxy.getCPtr(sensor));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setDriverLogFilePath(string driverLogFilePath) {
    TorvaDorCommonPINVOKE.IDriverManagerProxy_setDriverLogFilePath(swigCPtr, driverLogFilePath);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getDriverLogFilePath() {
    string ret = TorvaDorCommonPINVOKE.IDriverManagerProxy_getDriverLogFilePath(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getSerialNumber() {
    string ret = TorvaDorCommonPINVOKE.IDriverManagerProxy_getSerialNumber(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
