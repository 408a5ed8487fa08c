/*
 * Exposes the instrument-face interface of a native total-station object: the supported faces, the
 * current face, and a request to change it. Every method forwards to NativeMethods with the stored
 * native handle. Each then rethrows any exception the native call left pending. Lifetime, equality
 * and hashing follow the same handle pattern as IBrasatecDisplayBetaProxy. Identity is the native
 * address, and Dispose deletes only when the wrapper owns the object.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    using System;
    using System.Runtime.InteropServices;
    using AutolockCalibrationBridge;
    
    
    public class IBrasatecFaceProxy : global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy
    {
        /// <summary>
        /// Native handle for this interface, while the base class holds the upcast pointer. Dispose
        /// sets it to zero.
        /// </summary>
        private HandleRef swigCPtr;
        
        /// <summary>
        /// Instances made by getBrasatecFace pass false for cMemoryOwn, so their Dispose never
        /// deletes the native object.
        /// </summary>
        internal IBrasatecFaceProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : 
                base(NativeMethods.CSharp_IBrasatecFaceProxy_SWIGUpcast(cPtr), cMemoryOwn)
        {
            this.swigCPtr = new HandleRef(this, cPtr);
        }
        
        internal static HandleRef GetHandleRef(IBrasatecFaceProxy obj)
        {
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
        /// Runs only when Dispose was never called, since Dispose suppresses finalization.
        /// </summary>
        ~IBrasatecFaceProxy()
        {
            this.Dispose();
        }
        
        public override void Dispose()
        {
            lock(this)
            {
                // A zero handle means the wrapper is already disposed, so the delete runs at most
                // once per owning wrapper.
                if ((this.swigCPtr.Handle != global::System.IntPtr.Zero))
                {
                    if (swigCMemOwn)
                    {
                        // Cleared before the delete, so the inherited flag is already false when
                        // base.Dispose runs.
                        swigCMemOwn = false;
                        NativeMethods.CSharp_delete_IBrasatecFaceProxy(this.swigCPtr);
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
            // Compares native addresses, not managed references, so separate wrappers around one
            // object are equal.
            if (((obj != null) 
                        && (obj is IBrasatecFaceProxy)) 
                        && (this.swigCPtr.Handle.ToInt64() == ((IBrasatecFaceProxy)obj).swigCPtr.Handle.ToInt64()))
            {
                value = true;
            }
            return value;
        }
        
        public override int GetHashCode()
        {
            // Low 32 bits of the address in an unchecked context. Distinct objects can collide,
            // but equal wrappers always hash alike.
            return (int)this.swigCPtr.Handle.ToInt64();
        }
        
        public virtual InstrumentFaceVector listSupportedInstrumentFaces()
        {
            // The returned vector owns its native list, so disposing it frees that list.
            InstrumentFaceVector ret = new InstrumentFaceVector(NativeMethods.CSharp_IBrasatecFaceProxy_listSupportedInstrumentFaces(this.swigCPtr), true);
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
            return ret;
        }
        
        public virtual bool isInstrumentFaceSupported(InstrumentFaceProxy instrumentFace)
        {
            // The face enum travels to native code as its int value.
            bool ret = NativeMethods.CSharp_IBrasatecFaceProxy_isInstrumentFaceSupported(this.swigCPtr, ((int)(instrumentFace)));
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
            return ret;
        }
        
        public virtual InstrumentFaceProxy getFace()
        {
            // Casts the native int straight to the enum. C# does not validate the cast, so a value
            // outside the declared members comes back as an unnamed InstrumentFaceProxy value.
            InstrumentFaceProxy ret = (InstrumentFaceProxy)NativeMethods.CSharp_IBrasatecFaceProxy_getFace(this.swigCPtr);
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
            return ret;
        }
        
        public virtual void changeFace()
        {
            // Returns nothing, so getFace is the way to read the face after this call.
            NativeMethods.CSharp_IBrasatecFaceProxy_changeFace(this.swigCPtr);
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
        }
        
        /// <summary>
        /// Returns null when the native lookup yields a zero pointer. Otherwise it returns a
        /// non-owning wrapper whose Dispose does not delete the native object.
        /// </summary>
        public static IBrasatecFaceProxy getBrasatecFace(global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj)
        {
            global::System.IntPtr cPtr = NativeMethods.CSharp_IBrasatecFaceProxy_getBrasatecFace(global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
            IBrasatecFaceProxy ret = (global::System.IntPtr.Zero == cPtr) ? null : new IBrasatecFaceProxy(cPtr, false);
            if (NativeMethods.PendingException.HasPendingException)
            {
                throw NativeMethods.PendingException.TakePendingException();
            }
            return ret;
        }
    }
}
