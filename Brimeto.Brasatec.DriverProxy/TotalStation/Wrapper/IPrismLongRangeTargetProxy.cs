/*
 * Wraps a native long-range target directly under IPrismTargetProxy, with handle management and no
 * methods of its own. The constructor hands the base a pointer converted by an upcast call and
 * keeps the original here. Dispose deletes the native object only if the shared ownership flag is
 * still set, zeroes this handle and then lets the base zero its own.
 */
using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
    
    /// <summary>Target proxies</summary>
    public class IPrismLongRangeTargetProxy : IPrismTargetProxy {
        /// <summary>
        /// Used only for this level's delete call and for Equals and GetHashCode.
        /// </summary>
        private HandleRef swigCPtr;
        
        internal IPrismLongRangeTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.SWIGIPrismLongRangeTargetProxyUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        internal static HandleRef GetHandleRef(IPrismLongRangeTargetProxy proxy) {
            if (proxy != null) {
                return proxy.swigCPtr;
            }
            else {
                return new HandleRef(null, IntPtr.Zero);
            }
        }
        
        ~IPrismLongRangeTargetProxy() { 
            Dispose();
        }
        
        /// <summary>
        /// GC.SuppressFinalize runs whether or not anything was released, so after an explicit
        /// Dispose the finalizer does not run.
        /// </summary>
        public override void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        NativeMethods.delete_IPrismLongRangeTargetProxy(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
                base.Dispose();
            }
        }
        
        /// <summary>
        /// Two long-range proxies are equal when they wrap the same native address.
        /// </summary>
        public override bool Equals(object obj) {
            bool b;
            IPrismLongRangeTargetProxy y = obj as IPrismLongRangeTargetProxy;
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
