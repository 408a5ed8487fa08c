/*
 * Wraps a native panorama-overlap capture parameter so callers can read and set its overlap as an
 * int. It pairs a private handle to the derived native object with the upcast handle held by
 * IPanoramicCaptureParameterProxy. After each native call it checks NativeMethods.ErrorState and
 * throws any pending native error.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
    using System;
    using System.Runtime.InteropServices;
    using ImagingProperties;
    
    public class ICaptureParameterPanoramaOverlapProxy : IPanoramicCaptureParameterProxy {
        /// <summary>
        /// Handle to the native object as this derived type; zeroed once disposed.
        /// </summary>
        private HandleRef swigCPtr;
        
        public ICaptureParameterPanoramaOverlapProxy(IntPtr cPtr, bool cMemoryOwn) : 
                base(NativeMethods.ICaptureParameterPanoramaOverlapProxy_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public static HandleRef getCPtr(ICaptureParameterPanoramaOverlapProxy obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~ICaptureParameterPanoramaOverlapProxy() {
            Dispose();
        }
        
        /// <summary>
        /// Under a lock on this proxy it deletes the native object only if owned, zeroes the
        /// handle, suppresses finalization, then disposes the base, so concurrent calls delete
        /// once.
        /// </summary>
        public override void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if(swigCMemOwn) {
                        swigCMemOwn = false;
                        NativeMethods.delete_ICaptureParameterPanoramaOverlapProxy(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
                base.Dispose();
            }
        }
        
        /// <summary>
        /// Equal only when both proxies point at the same native address.
        /// </summary>
        public override bool Equals(object obj) {
            bool returnValue = false;
            if (obj is ICaptureParameterPanoramaOverlapProxy) 
                if (((ICaptureParameterPanoramaOverlapProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64())
                    returnValue = true;
            return returnValue;
        }
        
        public override int GetHashCode() {
            return (int)this.swigCPtr.Handle.ToInt64();
        }
        
        public virtual int getOverlap() {
            int ret = NativeMethods.ICaptureParameterPanoramaOverlapProxy_getOverlap(swigCPtr);
            if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
            return ret;
        }
        
        public virtual void setOverlap(int overlap) {
            // The value is forwarded unchanged, with no managed range check before the native
            // call.
            NativeMethods.ICaptureParameterPanoramaOverlapProxy_setOverlap(swigCPtr, overlap);
            if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
        }
    }
}
