/*
 * Roots the prism target proxies on ITargetProxy: it holds the pointer converted for its own type
 * and passes a further upcast to ITargetProxy. The finelock, long-range, id and advanced proxies
 * all end their Dispose here before control goes on to ITargetProxy. That makes this the last
 * prism level to zero its handle.
 */
using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
    
    /// <summary>Target proxy hierarchy</summary>
    public class IPrismTargetProxy : ITargetProxy {
        private HandleRef swigCPtr;
        
        internal IPrismTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.SWIGIPrismTargetProxyUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        /// <summary>
        /// Returns the pointer typed for this level, which can differ from the handle a derived
        /// proxy holds for the same object.
        /// </summary>
        internal static HandleRef GetHandleRef(IPrismTargetProxy proxy) {
            if (proxy != null) {
                return proxy.swigCPtr;
            }
            else {
                return new HandleRef(null, IntPtr.Zero);
            }
        }
        
        ~IPrismTargetProxy() { 
            Dispose();
        }
        
        /// <summary>
        /// Reached directly or from a derived Dispose; the ownership flag tells which case applies,
        /// and only when it is still true is the delete done here.
        /// </summary>
        public override void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        NativeMethods.delete_IPrismTargetProxy(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
                base.Dispose();
            }
        }
        
        public override bool Equals(object obj) {
            bool b;
            IPrismTargetProxy y = obj as IPrismTargetProxy;
            if (y != null) {
                b = (y.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
            }
            else {
                b = false;
            }
            return b;
        }
        
        /// <summary>
        /// The hash comes from the same pointer that Equals compares, so equal proxies always share
        /// a hash.
        /// </summary>
        public override int GetHashCode() {
            return ((int)swigCPtr.Handle.ToInt64());
        }
    }
}
