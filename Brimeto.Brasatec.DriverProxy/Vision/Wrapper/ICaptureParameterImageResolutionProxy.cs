/*
 * Exposes a native image-resolution capture parameter: callers list the supported resolutions,
 * test one, and read or set the active value. Resolutions cross the native boundary as plain ints
 * cast to and from ResolutionProxy. Lifetime and identity follow the same pattern as the format
 * parameter: a private handle to the derived native object, an upcast handle held by
 * IImageCaptureParameterProxy, and a pending-error check after each native call.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
    using System;
    using System.Runtime.InteropServices;
    using ImagingProperties;
    
    public class ICaptureParameterImageResolutionProxy : IImageCaptureParameterProxy {
        /// <summary>
        /// Handle to the native object as this derived type; it is zero once disposed.
        /// </summary>
        private HandleRef swigCPtr;
        
        public ICaptureParameterImageResolutionProxy(IntPtr cPtr, bool cMemoryOwn) : 
                base(NativeMethods.ICaptureParameterImageResolutionProxy_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public static HandleRef getCPtr(ICaptureParameterImageResolutionProxy obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~ICaptureParameterImageResolutionProxy() {
            Dispose();
        }
        
        /// <summary>
        /// Releases the derived native object if owned, then lets the base class release its part;
        /// because the handle is zeroed, later calls skip the delete.
        /// </summary>
        public override void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if(swigCMemOwn) {
                        swigCMemOwn = false;
                        NativeMethods.delete_ICaptureParameterImageResolutionProxy(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
                base.Dispose();
            }
        }
        
        /// <summary>
        /// Identity is the native address, so two proxies wrapping one object are equal.
        /// </summary>
        public override bool Equals(object obj) {
            bool returnValue = false;
            if (obj is ICaptureParameterImageResolutionProxy) 
                if (((ICaptureParameterImageResolutionProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64())
                    returnValue = true;
            return returnValue;
        }
        
        public override int GetHashCode() {
            return (int)this.swigCPtr.Handle.ToInt64();
        }
        
        public virtual ResolutionVector listSupportedResolutions() {
            // The vector owns the native list: disposing the returned ResolutionVector frees it.
            ResolutionVector ret = new ResolutionVector(NativeMethods.ICaptureParameterImageResolutionProxy_listSupportedResolutions(swigCPtr), true);
            if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
            return ret;
        }
        
        public virtual bool isSupported(ResolutionProxy imageResolution) {
            bool ret = NativeMethods.ICaptureParameterImageResolutionProxy_isSupported(swigCPtr, (int)imageResolution);
            if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
            return ret;
        }
        
        public virtual ResolutionProxy getResolution() {
            int ret = NativeMethods.ICaptureParameterImageResolutionProxy_getResolution(swigCPtr);
            if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
            // The cast does no range check, so an int the enum does not name still comes back as a
            // ResolutionProxy value.
            return (ResolutionProxy)ret;
        }
        
        public virtual void setResolution(ResolutionProxy resolution) {
            // Any native failure only surfaces through ErrorState, checked right after the call.
            NativeMethods.ICaptureParameterImageResolutionProxy_setResolution(swigCPtr, (int)resolution);
            if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
        }
    }
}
