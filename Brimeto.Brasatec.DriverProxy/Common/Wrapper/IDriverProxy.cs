/*
 * Wraps a native driver object so managed code can call it through TorvaDorCommonPINVOKE. Each
 * method passes the stored handle to a native entry point. It then rethrows any error that the
 * native side recorded in SWIGPendingException. Driver information, the application license and
 * sensors come back as wrappers that do not own their native memory. Sensors go back to the driver
 * through destroySensor. Dispose deletes the native driver only when this wrapper was constructed
 * as its owner.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    using global::System;
    using global::System.Runtime.InteropServices;

    public class IDriverProxy : global::System.IDisposable
    {
        /// <summary>
        /// Native pointer paired with this wrapper; HandleRef keeps the wrapper from being
        /// collected while a native call uses it, and Dispose resets it to zero.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// When true, Dispose deletes the native object; it is cleared before the delete so
        /// deletion happens at most once.
        /// </summary>
        protected bool swigCMemOwn;

        public IDriverProxy(global::System.IntPtr cPtr, bool cMemoryOwn)
        {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        public static global::System.Runtime.InteropServices.HandleRef getCPtr(IDriverProxy obj)
        {
            // A null wrapper maps to a zero handle, so callers can pass null where a native
            // argument is expected.
            return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~IDriverProxy()
        {
            this.Dispose();
        }

        public virtual void Dispose()
        {
            lock (this)
            {
                // A zero handle means the wrapper is already disposed, so a second call skips
                // straight to SuppressFinalize.
                if (this.swigCPtr.Handle != global::System.IntPtr.Zero)
                {
                    if (this.swigCMemOwn)
                    {
                        this.swigCMemOwn = false;
                        TorvaDorCommonPINVOKE.delete_IDriverProxy(this.swigCPtr);
                    }
                    this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            var driverProxyObj = obj as IDriverProxy;

            if (driverProxyObj == null)
                return false;

            // Equality is by native address: two separately built wrappers around the same native
            // driver compare equal.
            return driverProxyObj.swigCPtr.Handle == this.swigCPtr.Handle;
        }

        public override int GetHashCode()
        {
            return (int)this.swigCPtr.Handle.ToInt64();
        }

        public virtual IDriverInformationProxy getDriverInformation() {
    global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.IDriverProxy_getDriverInformation(this.swigCPtr);
    // No zero check here, so a zero pointer still yields a wrapper whose handle is zero; the
    // wrapper never deletes the native object.
    IDriverInformationProxy ret = new IDriverInformationProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IApplicationLicenseProxy getApplicationLicense() {
    global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.IDriverProxy_getApplicationLicense(this.swigCPtr);
    IApplicationLicenseProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IApplicationLicenseProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setApplicationLicense(IApplicationLicenseProxy arg0) {
    TorvaDorCommonPINVOKE.IDriverProxy_setApplicationLicense(this.swigCPtr, IApplicationLicenseProxy.getCPtr(arg0));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ISensorProxy createSensor() {
    global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.IDriverProxy_createSensor(this.swigCPtr);
    // The returned wrapper does not own the sensor, so disposing it leaves the native sensor in
    // place; destroySensor is the call that hands it back.
    ISensorProxy ret = new ISensorProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void destroySensor(ISensorProxy sensor) {
    TorvaDorCommonPINVOKE.IDriverProxy_destroySensor(this.swigCPtr, ISensorProxy.getCPtr(sensor));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
