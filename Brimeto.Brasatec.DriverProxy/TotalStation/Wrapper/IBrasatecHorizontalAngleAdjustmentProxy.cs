/*
 * Lets managed code set and read a horizontal angle offset on a native total-station object. The
 * setter and getter pass the double straight through, with no range check or unit conversion in
 * managed code. Both rethrow any exception the native call left pending. An instance is obtained
 * from getBrasatecHorizontalAngleAdjustment. Its lifetime, equality and hashing follow the same
 * handle pattern as IBrasatecDisplayBetaProxy.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    using System;
    using System.Runtime.InteropServices;
    using AutolockCalibrationBridge;
    
    
    public class IBrasatecHorizontalAngleAdjustmentProxy : global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy
    {
        /// <summary>
        /// Native handle for this interface, which Dispose sets to zero. The base class holds the
        /// separately upcast pointer.
        /// </summary>
        private HandleRef swigCPtr;
        
        /// <summary>
        /// With cMemoryOwn true, Dispose deletes the native object. The static lookup passes false,
        /// so its wrappers never delete.
        /// </summary>
        internal IBrasatecHorizontalAngleAdjustmentProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : 
                base(NativeMethods.CSharp_IBrasatecHorizontalAngleAdjustmentProxy_SWIGUpcast(cPtr), cMemoryOwn)
        {
            this.swigCPtr = new HandleRef(this, cPtr);
        }
        
        internal static HandleRef GetHandleRef(IBrasatecHorizontalAngleAdjustmentProxy obj)
        {
            // Null becomes a zero handle, so callers can forward a missing wrapper as a null
            // pointer.
            if (obj == null)
            {
                return new HandleRef(null, global::System.IntPtr.Zero);
            }
            else
            {
                return obj.swigCPtr;
            }
        }
        
        ~IBrasatecHorizontalAngleAdjustmentProxy()
        {
            this.Dispose();
        }
        
        public override void Dispose()
        {
            lock(this)
            {
                // Skips the delete once the handle is zero, so repeated Dispose calls are harmless
                // to the native object.
                if ((this.swigCPtr.Handle != global::System.IntPtr.Zero))
                {
                    if (swigCMemOwn)
                    {
                        // The inherited ownership flag is cleared first, so base.Dispose, called
                        // below, sees the object as no longer owned.
                        swigCMemOwn = false;
                        NativeMethods.CSharp_delete_IBrasatecHorizontalAngleAdjustmentProxy(this.swigCPtr);
                    }
                    this.swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
                }
                // Prevents the finalizer from running Dispose a second time.
                global::System.GC.SuppressFinalize(this);
                base.Dispose();
            }
        }
        
        public override bool Equals(object obj)
        {
            bool value = false;
            // Two wrappers are equal exactly when their native addresses match. Two disposed
            // wrappers both hold zero and so compare equal.
            if (((obj != null) 
                        && (obj is IBrasatecHorizontalAngleAdjustmentProxy)) 
                        && (this.swigCPtr.Handle.ToInt64() == ((IBrasatecHorizontalAngleAdjustmentProxy)obj).swigCPtr.Handle.ToInt64()))
            {
                value = true;
            }
            return value;
        }
        
        public override int GetHashCode()
        {
            return (int)this.swigCPtr.Handle.ToInt64();
        }
        
        public virtual void setHorizontalAngleOffset(double horizontalAngleOffset)
        {
            // Nothing here checks the value, so any error from the native side arrives only
            // through the pending-exception check below.
            NativeMethods.CSharp_IBrasatecHorizontalAngleAdjustmentProxy_setHorizontalAngleOffset(this.swigCPtr, horizontalAngleOffset);
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
        }
        
        public virtual double getHorizontalAngleOffset()
        {
            double ret = NativeMethods.CSharp_IBrasatecHorizontalAngleAdjustmentProxy_getHorizontalAngleOffset(this.swigCPtr);
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
            return ret;
        }
        
        public static IBrasatecHorizontalAngleAdjustmentProxy getBrasatecHorizontalAngleAdjustment(global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj)
        {
            // A zero pointer from the lookup yields null. Otherwise the wrapper is non-owning, so
            // disposing it leaves the native object undeleted.
            global::System.IntPtr cPtr = NativeMethods.CSharp_IBrasatecHorizontalAngleAdjustmentProxy_getBrasatecHorizontalAngleAdjustment(global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
            IBrasatecHorizontalAngleAdjustmentProxy ret = (global::System.IntPtr.Zero == cPtr) ? null : new IBrasatecHorizontalAngleAdjustmentProxy(cPtr, false);
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
            return ret;
        }
    }
}
