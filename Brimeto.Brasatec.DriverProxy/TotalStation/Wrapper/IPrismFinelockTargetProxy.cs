/*
 * Wraps a native finelock target as a subclass of IPrismTargetProxy with no methods of its own:
 * only handle storage, release and identity comparison. Creation converts the pointer for the base
 * while keeping the original here. Release runs from this level down to the base, and the finelock
 * long-range proxy reaches the base through this class.
 */
using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
    
    /// <summary>Target proxies</summary>
    public class IPrismFinelockTargetProxy : IPrismTargetProxy {
        private HandleRef swigCPtr;
        
        internal IPrismFinelockTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.SWIGIPrismFinelockTargetProxyUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        /// <summary>
        /// Null maps to a zero handle, so native calls receive a null pointer.
        /// </summary>
        internal static HandleRef GetHandleRef(IPrismFinelockTargetProxy proxy) {
            if (proxy != null) {
                return proxy.swigCPtr;
            }
            else {
                return new HandleRef(null, IntPtr.Zero);
            }
        }
        
        ~IPrismFinelockTargetProxy() { 
            Dispose();
        }
        
        /// <summary>
        /// When a derived proxy calls this, the flag is already false, so only the handle is zeroed
        /// here.
        /// </summary>
        public override void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        NativeMethods.delete_IPrismFinelockTargetProxy(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
                base.Dispose();
            }
        }
        
        public override bool Equals(object obj) {
            bool b;
            IPrismFinelockTargetProxy y = obj as IPrismFinelockTargetProxy;
            if (y != null) {
                b = (y.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
            }
            else {
                b = false;
            }
            return b;
        }
        
        /// <summary>
        /// Truncation to int lets distinct pointers collide, for example 0x100000010 and
        /// 0x200000010 both hash to 0x10; Equals still tells them apart.
        /// </summary>
        public override int GetHashCode() {
            return ((int)swigCPtr.Handle.ToInt64());
        }
    }
}
