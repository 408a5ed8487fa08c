/*
 * Wraps a native image-format capture parameter so managed callers can list the supported format
 * types, test one, create a new format object, and read or replace the current and default format.
 * The proxy keeps its own handle to the native object, and the base class receives an upcast
 * pointer to the same object. Every query passes the handle to a NativeMethods entry point, then
 * checks NativeMethods.ErrorState and rethrows any pending native error as a managed exception
 * before returning.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
    using System;
    using System.Runtime.InteropServices;
    using ImagingProperties;
    
    public class ICaptureParameterImageFormatProxy : IImageCaptureParameterProxy {
        /// <summary>
        /// Pointer to the native object as this derived type. Using HandleRef with this as wrapper
        /// keeps the proxy reachable while a native call uses the pointer. It is zeroed on dispose.
        /// </summary>
        private HandleRef swigCPtr;
        
        /// <summary>
        /// When cMemoryOwn is true, this proxy deletes the native object on dispose; when false,
        /// the native object is left for another owner.
        /// </summary>
        public ICaptureParameterImageFormatProxy(IntPtr cPtr, bool cMemoryOwn) : 
                base(NativeMethods.ICaptureParameterImageFormatProxy_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        public static HandleRef getCPtr(ICaptureParameterImageFormatProxy obj) {
            // A null proxy maps to a zero handle, so passing null on to a native call sends a null
            // pointer.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~ICaptureParameterImageFormatProxy() {
            Dispose();
        }
        
        /// <summary>
        /// Deletes the native object only when owned, clearing the flag first and then zeroing the
        /// handle, so a second call finds a zero handle and skips deletion; the base class then
        /// releases its part.
        /// </summary>
        public override void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if(swigCMemOwn) {
                        swigCMemOwn = false;
                        NativeMethods.delete_ICaptureParameterImageFormatProxy(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
                base.Dispose();
            }
        }
        
        /// <summary>
        /// Two proxies are equal when they point at the same native address, whatever their
        /// ownership; since disposal zeroes the handle, disposed proxies of this type compare equal
        /// to each other.
        /// </summary>
        public override bool Equals(object obj) {
            bool returnValue = false;
            if (obj is ICaptureParameterImageFormatProxy) 
                if (((ICaptureParameterImageFormatProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64())
                    returnValue = true;
            return returnValue;
        }
        
        public override int GetHashCode() {
            // In an unchecked context only the low 32 bits of the address survive, e.g.
            // 0x100000010 gives 16, so equal proxies always share a hash.
            return (int)this.swigCPtr.Handle.ToInt64();
        }
        
        public virtual ImageFormatTypeVector listSupportedImageFormatTypes() {
            // The vector is created as owner of the native list, so disposing it frees that list;
            // it is built before the error check runs.
            ImageFormatTypeVector ret = new ImageFormatTypeVector(NativeMethods.ICaptureParameterImageFormatProxy_listSupportedImageFormatTypes(swigCPtr), true);
            if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
            return ret;
        }
        
        public virtual bool isSupported(ImageFormatTypeProxy imageFormatType) {
            bool ret = NativeMethods.ICaptureParameterImageFormatProxy_isSupported(swigCPtr, (int)imageFormatType);
            if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
            return ret;
        }
        
        public virtual IImageFormatProxy createImageFormat(ImageFormatTypeProxy imageFormatType) {
            IntPtr cPtr = NativeMethods.ICaptureParameterImageFormatProxy_createImageFormat(swigCPtr, (int)imageFormatType);
            // Ownership true: the caller gets a new native format object and must dispose it. A
            // zero pointer gives null.
            IImageFormatProxy ret = (cPtr == IntPtr.Zero) ? null : new IImageFormatProxy(cPtr, true);
            if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
            return ret;
        }
        
        public virtual IImageFormatProxy getImageFormat() {
            IntPtr cPtr = NativeMethods.ICaptureParameterImageFormatProxy_getImageFormat(swigCPtr);
            // Ownership false: this proxy only views a format the native parameter still holds, so
            // disposing it never deletes that object.
            IImageFormatProxy ret = (cPtr == IntPtr.Zero) ? null : new IImageFormatProxy(cPtr, false);
            if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
            return ret;
        }
        
        public virtual void setImageFormat(IImageFormatProxy format) {
            // A null format reaches native code as a zero pointer through getCPtr.
            NativeMethods.ICaptureParameterImageFormatProxy_setImageFormat(swigCPtr, IImageFormatProxy.getCPtr(format));
            if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
        }
        
        public virtual IImageFormatProxy getDefaultImageFormat() {
            IntPtr cPtr = NativeMethods.ICaptureParameterImageFormatProxy_getDefaultImageFormat(swigCPtr);
            IImageFormatProxy ret = (cPtr == IntPtr.Zero) ? null : new IImageFormatProxy(cPtr, false);
            if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
            return ret;
        }
    }
}
