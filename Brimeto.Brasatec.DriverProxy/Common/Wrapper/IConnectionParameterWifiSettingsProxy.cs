/*
 * Wraps a native wifi connection-parameter object for managed callers. The constructor gives the
 * base class the pointer returned by the upcast call and keeps the original pointer for this
 * class's own calls. Every getter and setter passes that pointer to a TorvaDorCommonPINVOKE entry
 * point, then rethrows any exception the native side left pending. Dispose releases this class's
 * pointer first, then calls the base Dispose; it runs either directly or from the finalizer.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    using System;
    using System.Runtime.InteropServices;

    public class IConnectionParameterWifiSettingsProxy : IConnectionParameterExternalSettingsProxy
    {
        /// <summary>
        /// Returns a zero handle for null, so callers can pass a missing object to native code
        /// without a null check.
        /// </summary>
        public static HandleRef getCPtr(IConnectionParameterWifiSettingsProxy obj)
        {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        private HandleRef swigCPtr;

        /// <summary>
        /// cMemoryOwn goes to the base constructor. Dispose here deletes the native object only
        /// while the inherited swigCMemOwn flag is set.
        /// </summary>
        public IConnectionParameterWifiSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IConnectionParameterWifiSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn)
        {
            swigCPtr = new HandleRef(this, cPtr);
        }

        ~IConnectionParameterWifiSettingsProxy()
        {
            Dispose();
        }

        public override void Dispose()
        {
            lock (this)
            {
                if (swigCPtr.Handle != IntPtr.Zero)
                {
                    if (swigCMemOwn)
                    {
                        {
                            // Ownership is cleared before the delete and swigCPtr is zeroed below,
                            // so a later Dispose call finds a zero handle and skips the delete.
                            swigCMemOwn = false;
                            TorvaDorCommonPINVOKE.delete_IConnectionParameterWifiSettingsProxy(swigCPtr);
                        }
                    }

                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }

                // Once Dispose has run, the finalizer has nothing left to do.
                GC.SuppressFinalize(this);

                base.Dispose();
            }
        }

        public override bool Equals(object obj)
        {
            bool result;
            IConnectionParameterWifiSettingsProxy other = obj as IConnectionParameterWifiSettingsProxy;
            if (other != null)
            {
                // Equality compares the native pointers, so two wrappers over the same object are
                // equal. Two disposed wrappers, both holding zero, are also equal.
                result = swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64();
            }
            else
            {
                result = false;
            }

            return result;
        }

        public override int GetHashCode()
        {
            // On 64-bit the cast keeps only the low 32 bits, so a handle of 0x100000010 hashes to
            // 0x10.
            return (int)swigCPtr.Handle.ToInt64();
        }

        public override ConnectionParameterTypeProxy getConnectionParameterType()
        {
            ConnectionParameterTypeProxy ret = (ConnectionParameterTypeProxy)TorvaDorCommonPINVOKE.IConnectionParameterWifiSettingsProxy_getConnectionParameterType(swigCPtr);
            // The native call can record an exception instead of throwing across the boundary.
            // Checking Pending turns it into a managed throw and discards ret.
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending)
            {
                throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            }

            return ret;
        }

        public virtual string getIPV4Address()
        {
            string ret = TorvaDorCommonPINVOKE.IConnectionParameterWifiSettingsProxy_getIPV4Address(swigCPtr);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending)
            {
                throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            }

            return ret;
        }

        public virtual int getTCPIPPort()
        {
            int ret = TorvaDorCommonPINVOKE.IConnectionParameterWifiSettingsProxy_getTCPIPPort(swigCPtr);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending)
            {
                throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            }

            return ret;
        }

        public virtual void setIPV4Address(string ipAddress)
        {
            TorvaDorCommonPINVOKE.IConnectionParameterWifiSettingsProxy_setIPV4Address(swigCPtr, ipAddress);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending)
            {
                throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            }
        }

        public virtual void setTCPIPPort(int port)
        {
            TorvaDorCommonPINVOKE.IConnectionParameterWifiSettingsProxy_setTCPIPPort(swigCPtr, port);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending)
            {
                throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            }
        }
    }
}
