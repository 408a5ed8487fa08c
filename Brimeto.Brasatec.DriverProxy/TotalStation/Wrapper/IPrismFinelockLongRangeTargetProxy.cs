/*
 * Wraps a native finelock long-range target and adds no methods of its own beyond what
 * IPrismFinelockTargetProxy provides, only handle storage, release and comparison. The constructor
 * passes an upcast pointer to the base and keeps the original. Dispose releases the native object
 * only while the shared ownership flag is still set, then zeroes its handle and continues to the
 * base, whose checks then find the flag cleared.
 */
using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
    
    /// <summary>Target proxies</summary>
    public class IPrismFinelockLongRangeTargetProxy : IPrismFinelockTargetProxy {
        private HandleRef swigCPtr;
        
        /// <summary>
        /// Base construction runs first with the converted pointer, so both the inherited handle
        /// and this one are set once this body finishes.
        /// </summary>
        internal IPrismFinelockLongRangeTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.SWIGIPrismFinelockLongRangeTargetProxyUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        internal static HandleRef GetHandleRef(IPrismFinelockLongRangeTargetProxy proxy) {
            if (proxy != null) {
                return proxy.swigCPtr;
            }
            else {
                return new HandleRef(null, IntPtr.Zero);
            }
        }
        
        ~IPrismFinelockLongRangeTargetProxy() { 
            Dispose();
        }
        
        /// <summary>
        /// Holding the instance lock makes a concurrent caller wait until the flag is cleared and
        /// the handle zeroed, so it then finds nothing to release.
        /// </summary>
        public override void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        NativeMethods.delete_IPrismFinelockLongRangeTargetProxy(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
                base.Dispose();
            }
        }
        
        /// <summary>
        /// Compares native addresses; an object that is not this proxy type or one derived from it
        /// is never equal.
        /// </summary>
        public override bool Equals(object obj) {
            bool b;
            IPrismFinelockLongRangeTargetProxy y = obj as IPrismFinelockLongRangeTargetProxy;
            if (y != null) {
                b = (y.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
            }
            else {
                b = false;
            }
            return b;
        }
        
        public override int GetHashCode() {
            return ((int)swigCPtr.Handle.ToInt64());
        }
    }
}
