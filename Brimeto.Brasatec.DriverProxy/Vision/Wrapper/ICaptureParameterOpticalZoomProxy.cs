/*
 * Wraps a native optical-zoom capture parameter, letting callers read the number of zoom steps,
 * read or set the current step, and ask for the magnification at a given step. Unlike the other
 * parameter proxies it has no managed base class, so it holds the ownership flag itself and its
 * Dispose does all the cleanup. Each accessor calls NativeMethods and throws the pending native
 * error, if any, before its value is returned.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
    using System;
    using System.Runtime.InteropServices;
    using ImagingProperties;
    
    public class ICaptureParameterOpticalZoomProxy : IDisposable {
        private HandleRef swigCPtr;
        /// <summary>
        /// True while this proxy must delete the native object; Dispose clears it, so the delete
        /// runs at most once.
        /// </summary>
        protected bool swigCMemOwn;
        
        public ICaptureParameterOpticalZoomProxy(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public static HandleRef getCPtr(ICaptureParameterOpticalZoomProxy obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        /// <summary>
        /// Fallback cleanup when Dispose was never called; an explicit Dispose suppresses it.
        /// </summary>
        ~ICaptureParameterOpticalZoomProxy() {
            Dispose();
        }
        
        /// <summary>
        /// There is no base Dispose to chain to here, as this class derives only from IDisposable.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if(swigCMemOwn) {
                        swigCMemOwn = false;
                        NativeMethods.delete_ICaptureParameterOpticalZoomProxy(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }
        
        public override bool Equals(object obj) {
            bool returnValue = false;
            if (obj is ICaptureParameterOpticalZoomProxy) 
                if (((ICaptureParameterOpticalZoomProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64())
                    returnValue = true;
            return returnValue;
        }
        
        public override int GetHashCode() {
            // Low 32 bits of the native address, matching Equals, which compares addresses.
            return (int)this.swigCPtr.Handle.ToInt64();
        }
        
        public virtual int getNumberOfSteps() {
            int ret = NativeMethods.ICaptureParameterOpticalZoomProxy_getNumberOfSteps(swigCPtr);
            if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
            return ret;
        }
        
        public virtual int getZoomStep() {
            int ret = NativeMethods.ICaptureParameterOpticalZoomProxy_getZoomStep(swigCPtr);
            if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
            return ret;
        }
        
        public virtual void setZoomStep(int step) {
            NativeMethods.ICaptureParameterOpticalZoomProxy_setZoomStep(swigCPtr, step);
            if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
        }
        
        /// <summary>
        /// zoomStep is passed on unchecked; the managed side does no range test, so any rejection
        /// of a bad step arrives through ErrorState.
        /// </summary>
        public virtual double getMagnification(int zoomStep) {
            double ret = NativeMethods.ICaptureParameterOpticalZoomProxy_getMagnification(swigCPtr, zoomStep);
            if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
            return ret;
        }
    }
}
