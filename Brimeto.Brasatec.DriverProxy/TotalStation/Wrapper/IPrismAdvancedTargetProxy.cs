/*
 * Wraps a native advanced target in a managed class that adds working-mode selection, the list and
 * check of supported modes, and the target state on top of IPrismTargetProxy. Each method passes
 * the stored handle to a NativeMethods function and then rethrows any exception the native side
 * left pending. The constructor hands the base an upcast pointer and keeps the original for
 * itself. Dispose releases this level first and then chains to the base through the one inherited
 * ownership flag.
 */
using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
    
    /// <summary>Advanced target</summary>
    public class IPrismAdvancedTargetProxy : IPrismTargetProxy {
        /// <summary>
        /// Pointer as seen at this level of the hierarchy; the base keeps its own converted copy,
        /// so each level passes its own handle to its own native functions.
        /// </summary>
        private HandleRef swigCPtr;
        
        internal IPrismAdvancedTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.SWIGIPrismAdvancedTargetProxyUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        /// <summary>
        /// A null proxy becomes a zero handle, so it reaches native code as a null pointer instead
        /// of causing a NullReferenceException.
        /// </summary>
        internal static HandleRef GetHandleRef(IPrismAdvancedTargetProxy proxy) {
            if (proxy != null) {
                return proxy.swigCPtr;
            }
            else {
                return new HandleRef(null, IntPtr.Zero);
            }
        }
        
        ~IPrismAdvancedTargetProxy() { 
            Dispose();
        }
        
        /// <summary>
        /// Clearing swigCMemOwn before the delete call means the base Dispose called below sees
        /// false and skips its own delete, so only the most derived level releases the native
        /// object; zeroing the handle makes a second call do nothing.
        /// </summary>
        public override void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        NativeMethods.delete_IPrismAdvancedTargetProxy(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
                base.Dispose();
            }
        }
        
        /// <summary>
        /// Equality means the same wrapped native pointer, so two proxies for one object compare
        /// equal; an instance of a derived proxy also passes the as cast.
        /// </summary>
        public override bool Equals(object obj) {
            bool b;
            IPrismAdvancedTargetProxy y = obj as IPrismAdvancedTargetProxy;
            if (y != null) {
                b = (y.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
            }
            else {
                b = false;
            }
            return b;
        }
        
        /// <summary>
        /// Keeps only the low 32 bits of the address, for example 0x100000010 hashes to 0x10, so
        /// proxies that are equal under Equals share a hash.
        /// </summary>
        public override int GetHashCode() {
            return ((int)swigCPtr.Handle.ToInt64());
        }
        
        public virtual void setWorkingMode(WorkingModeProxy workingMode) {
            NativeMethods.IPrismAdvancedTargetProxy_setWorkingMode(swigCPtr, (int)workingMode);
            // This check follows every native call: an error raised natively is stored rather than
            // crossing the boundary, and it is thrown here.
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
        }
        
        public virtual WorkingModeProxy getWorkingMode() {
            int ret = NativeMethods.IPrismAdvancedTargetProxy_getWorkingMode(swigCPtr);
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
            // The int is cast without a range check, so a value the enum does not define still
            // yields a WorkingModeProxy instead of an error.
            return (WorkingModeProxy)ret;
        }
        
        public virtual WorkingModeVector listSupportedWorkingModes() {
            // The true argument makes the returned vector own the native result.
            WorkingModeVector ret = new WorkingModeVector(NativeMethods.IPrismAdvancedTargetProxy_listSupportedWorkingModes(swigCPtr), true);
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
            return ret;
        }
        
        public virtual bool isWorkingModeSupported(WorkingModeProxy workingMode) {
            bool b;
            // The native call runs once, and its result is held in b so the pending-exception
            // check can run before returning.
            if (NativeMethods.IPrismAdvancedTargetProxy_isWorkingModeSupported(swigCPtr, (int)workingMode)) {
                b = true;
            }
            else {
                b = false;
            }
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
            return b;
        }
        
        public virtual TargetStateProxy getState() {
            int ret = NativeMethods.IPrismAdvancedTargetProxy_getState(swigCPtr);
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
            return (TargetStateProxy)ret;
        }
    }
}
