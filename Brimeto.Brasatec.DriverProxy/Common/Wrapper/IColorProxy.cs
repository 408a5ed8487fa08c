/*
 * Wraps a native color object behind a HandleRef, creating it through the P/Invoke layer and
 * freeing it on Dispose or finalization only when this wrapper owns it. Wrappers compare by native
 * address. getRGBColorModel passes the handle to native code, wraps the returned pointer, and
 * rethrows any exception the native side left pending.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    public class IColorProxy : IDisposable
    {
        HandleRef nativeHandle;
        /// <summary>
        /// When true, Dispose deletes the native object; it is cleared before deletion so a
        /// repeated Dispose never deletes twice.
        /// </summary>
        protected bool swigCMemOwn;
        public IColorProxy(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            nativeHandle = new HandleRef(this, cPtr);
        }

        public IColorProxy() : this(TorvaDorCommonPINVOKE.new_IColorProxy(), true)
        {
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending)
            {
                throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            }
        }

        public static HandleRef getCPtr(IColorProxy obj)
        {
            // A null wrapper maps to a zero handle, so native calls receive a null pointer.
            if (obj != null) return obj.nativeHandle; else return new HandleRef(null, IntPtr.Zero);
        }

        ~IColorProxy()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            lock (this)
            {
                if (nativeHandle.Handle != IntPtr.Zero)
                {
                    if (swigCMemOwn)
                    {
                        swigCMemOwn = false;
                        TorvaDorCommonPINVOKE.delete_IColorProxy(nativeHandle);
                    }
                    // The zero handle marks the wrapper as disposed, whether or not it owned the
                    // memory.
                    nativeHandle = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }


        public override bool Equals(object obj)
        {
            bool b;
            var b2 = obj as IColorProxy;
            if (b2 == null)
                b = false;
            else
            {
                var handle = b2.nativeHandle.Handle;
                // Equality ignores ownership, so two disposed wrappers, both at zero, compare
                // equal.
                b = nativeHandle.Handle.ToInt64() == handle.ToInt64();
            }
            return b;
        }

        public override int GetHashCode()
        {
            // On 64-bit pointers the cast keeps only the low 32 bits.
            return (int)nativeHandle.Handle.ToInt64();
        }


        public static IRGBColorModelProxy getRGBColorModel(IColorProxy color)
        {
            IntPtr intPtr = TorvaDorCommonPINVOKE.IColorProxy_getRGBColorModel(getCPtr(color));
            // The model proxy is created non-owning, so disposing it never frees native memory; a
            // zero pointer yields null.
            IRGBColorModelProxy result = ((intPtr == IntPtr.Zero) ? null : new IRGBColorModelProxy(intPtr, false));
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending)
            {
                throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            }
            return result;
        }
    }
}
