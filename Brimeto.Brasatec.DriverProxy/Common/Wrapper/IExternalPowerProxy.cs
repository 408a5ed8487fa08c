/*
 * Wraps a native external power source as a subclass of IPowerSourceProxy and keeps two pointers.
 * The base holds the pointer upcast to the power-source type, and this class holds the original
 * pointer for its own native calls. Dispose releases this class's handle first and then calls
 * base.Dispose. The only added operation reads the external power state from native code.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    using global::System;
    using global::System.Runtime.InteropServices;

    public class IExternalPowerProxy : IPowerSourceProxy
    {
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;

        /// <summary>
        /// The pointer is converted to the base type before the base constructor runs; the
        /// ownership flag also goes to the base, where swigCMemOwn lives.
        /// </summary>
        public IExternalPowerProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IExternalPowerProxy_SWIGUpcast(cPtr), cMemoryOwn)
        {
            this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        public static global::System.Runtime.InteropServices.HandleRef getCPtr(IExternalPowerProxy obj)
        {
            return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~IExternalPowerProxy()
        {
            this.Dispose();
        }

        public override void Dispose()
        {
            lock (this)
            {
                if (this.swigCPtr.Handle != global::System.IntPtr.Zero)
                {
                    if (this.swigCMemOwn)
                    {
                        // swigCMemOwn is the inherited field, so clearing it here means
                        // base.Dispose, called below, already sees ownership as false.
                        this.swigCMemOwn = false;
                        TorvaDorCommonPINVOKE.delete_IExternalPowerProxy(this.swigCPtr);
                    }
                    this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
                base.Dispose();
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            var driverProxyObj = obj as IExternalPowerProxy;

            if (driverProxyObj == null)
                return false;

            // Compares this class's own unconverted pointer, not the upcast pointer held by the
            // base.
            return driverProxyObj.swigCPtr.Handle == this.swigCPtr.Handle;
        }

        public override int GetHashCode()
        {
            return (int)this.swigCPtr.Handle.ToInt64();
        }

        public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.ExternalPowerStateProxy getExternalPowerState() {
    // The raw value returned by native code is cast to ExternalPowerStateProxy; the pending-error
    // check runs before it is returned.
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.ExternalPowerStateProxy ret = (Brimeto.Brasatec.DriverProxy.Common.Wrapper.ExternalPowerStateProxy)TorvaDorCommonPINVOKE.IExternalPowerProxy_getExternalPowerState(this.swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
