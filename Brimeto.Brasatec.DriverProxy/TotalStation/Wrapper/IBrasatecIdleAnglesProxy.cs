/*
 * Gives managed code the idle-angles interface of a native total-station object. It can read the
 * current idle angles once, start and stop streaming them, and register listeners for angle
 * changes and streaming-state changes. Listeners are handed to native code as handles and are
 * added and removed in matching pairs of calls. Every call forwards the stored native handle
 * through NativeMethods and rethrows any exception the native side left pending. Lifetime,
 * equality and hashing follow the same handle pattern as IBrasatecDisplayBetaProxy.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    using System;
    using System.Runtime.InteropServices;
    using AutolockCalibrationBridge;
    
    
    public class IBrasatecIdleAnglesProxy : global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy
    {
        /// <summary>
        /// Native handle for this interface, separate from the upcast pointer held by the base
        /// class. Dispose sets it to zero.
        /// </summary>
        private HandleRef swigCPtr;
        
        /// <summary>
        /// cMemoryOwn controls whether Dispose deletes the native object. getBrasatecIdleAngles
        /// passes false.
        /// </summary>
        internal IBrasatecIdleAnglesProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : 
                base(NativeMethods.CSharp_IBrasatecIdleAnglesProxy_SWIGUpcast(cPtr), cMemoryOwn)
        {
            this.swigCPtr = new HandleRef(this, cPtr);
        }
        
        internal static HandleRef GetHandleRef(IBrasatecIdleAnglesProxy obj)
        {
            // A null wrapper maps to a zero handle instead of throwing.
            if (obj == null)
            {
                return new HandleRef(null, global::System.IntPtr.Zero);
            }
            else
            {
                return obj.swigCPtr;
            }
        }
        
        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~IBrasatecIdleAnglesProxy()
        {
            this.Dispose();
        }
        
        public override void Dispose()
        {
            lock(this)
            {
                // A zero handle marks the wrapper as disposed, so a repeat call performs no second
                // delete.
                if ((this.swigCPtr.Handle != global::System.IntPtr.Zero))
                {
                    if (swigCMemOwn)
                    {
                        // Clearing the inherited flag before the delete means base.Dispose, called
                        // below, reads it as false.
                        swigCMemOwn = false;
                        NativeMethods.CSharp_delete_IBrasatecIdleAnglesProxy(this.swigCPtr);
                    }
                    this.swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
                base.Dispose();
            }
        }
        
        public override bool Equals(object obj)
        {
            bool value = false;
            // Identity is the native address, so any two wrappers of one native object, or any two
            // disposed wrappers, compare equal.
            if (((obj != null) 
                        && (obj is IBrasatecIdleAnglesProxy)) 
                        && (this.swigCPtr.Handle.ToInt64() == ((IBrasatecIdleAnglesProxy)obj).swigCPtr.Handle.ToInt64()))
            {
                value = true;
            }
            return value;
        }
        
        public override int GetHashCode()
        {
            // Uses the low 32 bits of the address in an unchecked context, so equal wrappers
            // always share a hash.
            return (int)this.swigCPtr.Handle.ToInt64();
        }
        
        public virtual void addIdleAnglesChangedListener(IIdleAnglesChangedListenerProxy listener)
        {
            // Idle-angle listeners go through IIdleAnglesChangedListenerProxy.GetListenerHandle,
            // unlike the streaming-state listeners below, which use getCPtr. This wrapper keeps no
            // managed reference to the listener, so the caller must keep it reachable until it is
            // removed.
            NativeMethods.CSharp_IBrasatecIdleAnglesProxy_addIdleAnglesChangedListener(this.swigCPtr, IIdleAnglesChangedListenerProxy.GetListenerHandle(listener));
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
        }
        
        public virtual void removeIdleAnglesChangedListener(IIdleAnglesChangedListenerProxy listener)
        {
            // Uses the same handle helper as addIdleAnglesChangedListener, so pass the same
            // listener object that was added.
            NativeMethods.CSharp_IBrasatecIdleAnglesProxy_removeIdleAnglesChangedListener(this.swigCPtr, IIdleAnglesChangedListenerProxy.GetListenerHandle(listener));
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
        }
        
        public virtual void addStreamingStateChangedListener(global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy listener)
        {
            // Streaming-state listeners use the shared type from the Common wrapper namespace and
            // are passed by native pointer through getCPtr.
            NativeMethods.CSharp_IBrasatecIdleAnglesProxy_addStreamingStateChangedListener(this.swigCPtr, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy.getCPtr(listener));
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
        }
        
        public virtual void removeStreamingStateChangedListener(global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy listener)
        {
            // Pass the same listener object that was given to addStreamingStateChangedListener.
            NativeMethods.CSharp_IBrasatecIdleAnglesProxy_removeStreamingStateChangedListener(this.swigCPtr, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy.getCPtr(listener));
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
        }
        
        public virtual global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.StreamingStateProxy getStreamingState()
        {
            // The native int is cast to the enum without validation, so an undeclared value comes
            // back as an unnamed member.
            global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.StreamingStateProxy ret = (global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.StreamingStateProxy)NativeMethods.CSharp_IBrasatecIdleAnglesProxy_getStreamingState(this.swigCPtr);
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
            return ret;
        }
        
        public virtual global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy getIdleAngles()
        {
            // The returned angles wrapper owns its native object, so its Dispose or finalizer
            // frees it. Each call builds a new wrapper that the caller should dispose.
            global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy ret = new global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy(NativeMethods.CSharp_IBrasatecIdleAnglesProxy_getIdleAngles(this.swigCPtr), true);
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
            return ret;
        }
        
        public virtual void startStreamingIdleAngles()
        {
            // Starting and stopping are separate native calls. getStreamingState reads the
            // resulting state.
            NativeMethods.CSharp_IBrasatecIdleAnglesProxy_startStreamingIdleAngles(this.swigCPtr);
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
        }
        
        public virtual void stopStreamingIdleAngles()
        {
            NativeMethods.CSharp_IBrasatecIdleAnglesProxy_stopStreamingIdleAngles(this.swigCPtr);
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
        }
        
        /// <summary>
        /// Returns null when the native lookup yields a zero pointer. Otherwise it returns a
        /// non-owning wrapper whose Dispose does not delete the native object.
        /// </summary>
        public static IBrasatecIdleAnglesProxy getBrasatecIdleAngles(global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj)
        {
            global::System.IntPtr cPtr = NativeMethods.CSharp_IBrasatecIdleAnglesProxy_getBrasatecIdleAngles(global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
            IBrasatecIdleAnglesProxy ret = (global::System.IntPtr.Zero == cPtr) ? null : new IBrasatecIdleAnglesProxy(cPtr, false);
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
            return ret;
        }
    }
}
