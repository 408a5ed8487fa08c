/*
 * Wraps a native total-station display interface so managed code can set a button listener, build
 * and show display elements, and switch illumination. Each instance holds a handle to the native
 * object and forwards every call through NativeMethods. After each call it rethrows any exception
 * the native side left pending. Instances come from the static getBrasatecDisplayBeta, which looks
 * the interface up from a general IBrasatecInterfaceProxy. A caller can check isSupported or
 * listSupportedElementTypes, create elements with createDisplayElement, then pass them together in
 * a DisplayElementVector to updateDisplay.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    using System;
    using System.Runtime.InteropServices;
    using AutolockCalibrationBridge;
    
    
    public class IBrasatecDisplayBetaProxy : global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy
    {
        /// <summary>
        /// Native handle for this interface. The base class is given the pointer returned by the
        /// upcast call instead, so the two wrappers hold separate handles. Dispose sets it to zero.
        /// </summary>
        private HandleRef swigCPtr;
        
        /// <summary>
        /// cMemoryOwn decides whether Dispose deletes the native object. Wrappers built by
        /// getBrasatecDisplayBeta pass false, so they never delete it.
        /// </summary>
        internal IBrasatecDisplayBetaProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : 
                base(NativeMethods.CSharp_IBrasatecDisplayBetaProxy_SWIGUpcast(cPtr), cMemoryOwn)
        {
            this.swigCPtr = new HandleRef(this, cPtr);
        }
        
        internal static HandleRef GetHandleRef(IBrasatecDisplayBetaProxy obj)
        {
            // A null wrapper maps to a zero handle, so callers can pass null through as a null
            // pointer instead of dereferencing obj.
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
        /// Runs only when Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~IBrasatecDisplayBetaProxy()
        {
            this.Dispose();
        }
        
        public override void Dispose()
        {
            lock(this)
            {
                // A zero handle means this wrapper was already disposed. A second call then skips
                // the delete and only repeats the base cleanup.
                if ((this.swigCPtr.Handle != global::System.IntPtr.Zero))
                {
                    if (swigCMemOwn)
                    {
                        // The ownership flag is inherited and is cleared before the delete, so
                        // base.Dispose, called below, reads it already false.
                        swigCMemOwn = false;
                        NativeMethods.CSharp_delete_IBrasatecDisplayBetaProxy(this.swigCPtr);
                    }
                    this.swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
                }
                // Keeps the finalizer from calling Dispose again after an explicit call.
                global::System.GC.SuppressFinalize(this);
                base.Dispose();
            }
        }
        
        public override bool Equals(object obj)
        {
            bool value = false;
            // Equality is by native address, so two wrappers of the same native object compare
            // equal. After Dispose both handles are zero, so any two disposed wrappers of this
            // type also compare equal.
            if (((obj != null) 
                        && (obj is IBrasatecDisplayBetaProxy)) 
                        && (this.swigCPtr.Handle.ToInt64() == ((IBrasatecDisplayBetaProxy)obj).swigCPtr.Handle.ToInt64()))
            {
                value = true;
            }
            return value;
        }
        
        public override int GetHashCode()
        {
            // Hashes the same address as Equals. In an unchecked context the cast keeps the low 32
            // bits, so an address of 0x100000010 hashes to 16.
            return (int)this.swigCPtr.Handle.ToInt64();
        }
        
        public virtual IButtonListenerProxy getDefaultButtonListener()
        {
            // Passes false, so disposing the returned listener does not delete the native
            // listener.
            IButtonListenerProxy ret = new IButtonListenerProxy(NativeMethods.CSharp_IBrasatecDisplayBetaProxy_getDefaultButtonListener(this.swigCPtr), false);
            // Native errors are not thrown across the call. They are queued, and here the pending
            // one is taken and thrown as a managed exception.
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
            return ret;
        }
        
        public virtual void setButtonListener(IButtonListenerProxy listener)
        {
            // This wrapper keeps no managed reference to listener, so the caller must keep it
            // reachable for as long as the native side may call it.
            NativeMethods.CSharp_IBrasatecDisplayBetaProxy_setButtonListener(this.swigCPtr, IButtonListenerProxy.GetCPtr(listener));
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
        }
        
        public virtual DisplayElementTypeVector listSupportedElementTypes()
        {
            // Passes true, so the returned vector owns its native storage and frees it on Dispose
            // or finalization.
            DisplayElementTypeVector ret = new DisplayElementTypeVector(NativeMethods.CSharp_IBrasatecDisplayBetaProxy_listSupportedElementTypes(this.swigCPtr), true);
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
            return ret;
        }
        
        public virtual bool isSupported(DisplayElementTypeProxy type)
        {
            // The enum is passed as its underlying int value.
            bool ret = NativeMethods.CSharp_IBrasatecDisplayBetaProxy_isSupported(this.swigCPtr, ((int)(type)));
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
            return ret;
        }
        
        public virtual IDisplayElementProxy createDisplayElement(DisplayElementTypeProxy type)
        {
            global::System.IntPtr cPtr = NativeMethods.CSharp_IBrasatecDisplayBetaProxy_createDisplayElement(this.swigCPtr, ((int)(type)));
            // A zero pointer becomes null rather than a wrapper. A non-zero one gets an owning
            // wrapper, so the caller is responsible for disposing each element it creates.
            IDisplayElementProxy ret = (global::System.IntPtr.Zero == cPtr) ? null : new IDisplayElementProxy(cPtr, true);
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
            return ret;
        }
        
        public virtual void updateDisplay(DisplayElementVector displayElements)
        {
            // The whole vector goes over in one native call, and getCPtr supplies its native
            // pointer.
            NativeMethods.CSharp_IBrasatecDisplayBetaProxy_updateDisplay(this.swigCPtr, DisplayElementVector.getCPtr(displayElements));
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
        }
        
        public virtual void clearDisplay()
        {
            NativeMethods.CSharp_IBrasatecDisplayBetaProxy_clearDisplay(this.swigCPtr);
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
        }
        
        public virtual bool getIllumination()
        {
            bool ret = NativeMethods.CSharp_IBrasatecDisplayBetaProxy_getIllumination(this.swigCPtr);
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
            return ret;
        }
        
        public virtual void setIllumination(bool on)
        {
            NativeMethods.CSharp_IBrasatecDisplayBetaProxy_setIllumination(this.swigCPtr, on);
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
        }
        
        /// <summary>
        /// Returns null when the native lookup yields a zero pointer, so callers must test for
        /// null. A non-zero result gets a non-owning wrapper, whose Dispose does not delete the
        /// native object.
        /// </summary>
        public static IBrasatecDisplayBetaProxy getBrasatecDisplayBeta(global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj)
        {
            global::System.IntPtr cPtr = NativeMethods.CSharp_IBrasatecDisplayBetaProxy_getBrasatecDisplayBeta(global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
            IBrasatecDisplayBetaProxy ret = (global::System.IntPtr.Zero == cPtr) ? null : new IBrasatecDisplayBetaProxy(cPtr, false);
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
            return ret;
        }
    }
}
