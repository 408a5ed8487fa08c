/*
 * Extends the advanced target with a numeric target id that can be read, set, listed among
 * supported ids, and tested one id at a time. Each call passes this level's handle to a
 * NativeMethods function and then throws any exception the native side left pending, so a failed
 * native call never returns a value. Lifetime follows the other target proxies: Dispose releases
 * through the shared ownership flag and then calls the advanced-target Dispose, which continues
 * down to the root.
 */
using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
    
    /// <summary>Target proxies</summary>
    public class IPrismIdTargetProxy : IPrismAdvancedTargetProxy {
        private HandleRef swigCPtr;
        
        /// <summary>
        /// The upcast pointer goes to IPrismAdvancedTargetProxy, which converts it again for its
        /// own base, so each of the three levels stores a pointer of its own type.
        /// </summary>
        internal IPrismIdTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.SWIGIPrismIdTargetProxyUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        internal static HandleRef GetHandleRef(IPrismIdTargetProxy proxy) {
            if (proxy != null) {
                return proxy.swigCPtr;
            }
            else {
                return new HandleRef(null, IntPtr.Zero);
            }
        }
        
        ~IPrismIdTargetProxy() { 
            Dispose();
        }
        
        /// <summary>
        /// After this level releases the native object, each base Dispose still zeroes its own
        /// handle but, with the flag already false, deletes nothing more.
        /// </summary>
        public override void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        NativeMethods.delete_IPrismIdTargetProxy(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
                base.Dispose();
            }
        }
        
        /// <summary>
        /// Only the pointer at this level is compared; a plain advanced proxy fails the as cast and
        /// is unequal even at the same address.
        /// </summary>
        public override bool Equals(object obj) {
            bool b;
            IPrismIdTargetProxy y = obj as IPrismIdTargetProxy;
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
        
        public virtual int getTargetId() {
            int ret = NativeMethods.IPrismIdTargetProxy_getTargetId(swigCPtr);
            // If a native error is pending, the id is discarded and the exception is thrown
            // instead.
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
            return ret;
        }
        
        public virtual void setTargetId(int targetId) {
            NativeMethods.IPrismIdTargetProxy_setTargetId(swigCPtr, targetId);
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
        }
        
        public virtual IntVectorTS listSupportedTargetIds() {
            // Wrapped with ownership, so the vector takes charge of the native list it received.
            IntVectorTS ret = new IntVectorTS(NativeMethods.IPrismIdTargetProxy_listSupportedTargetIds(swigCPtr), true);
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
            return ret;
        }
        
        public virtual bool isTargetIdSupported(int targetId) {
            bool b;
            // The result is stored before the pending check, so that check sees any error raised
            // by this very call.
            if (NativeMethods.IPrismIdTargetProxy_isTargetIdSupported(swigCPtr, targetId)) {
                b = true;
            }
            else {
                b = false;
            }
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
            return b;
        }
    }
}
