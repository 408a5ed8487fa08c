/*
 * Wraps a native dome frame as a subclass of IFrameProxy with a single vertical angle that can be
 * read and written. The base gets the upcast pointer, and this class keeps the original pointer
 * for its own calls. On Dispose it deletes the native dome only if it owns it, then calls
 * base.Dispose. Errors that native code records during a call are rethrown after the call returns.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    using global::System;
    using global::System.Runtime.InteropServices;

    public class IFrameDomeProxy : IFrameProxy
    {
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;

        /// <summary>
        /// The base is built from the pointer converted to the IFrameProxy type; the unconverted
        /// pointer is stored here for the vertical-angle calls.
        /// </summary>
        public IFrameDomeProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IFrameDomeProxy_SWIGUpcast(cPtr), cMemoryOwn)
        {
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        public static global::System.Runtime.InteropServices.HandleRef getCPtr(IFrameDomeProxy obj)
        {
            return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~IFrameDomeProxy()
        {
            Dispose();
        }

        public override void Dispose()
        {
            lock (this)
            {
                if (swigCPtr.Handle != global::System.IntPtr.Zero)
                {
                    if (swigCMemOwn)
                    {
                        // Clearing the inherited ownership flag before the delete means
                        // base.Dispose sees it as false.
                        swigCMemOwn = false;
                        TorvaDorCommonPINVOKE.delete_IFrameDomeProxy(swigCPtr);
                    }
                    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
                // Runs inside the same lock after this class's handle is zeroed, so both layers
                // are released in one step.
                base.Dispose();
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var driverProxyObj = obj as IFrameDomeProxy;

            if (driverProxyObj == null)
            {
                return false;
            }
            return driverProxyObj.swigCPtr.Handle == swigCPtr.Handle;
        }

        public override int GetHashCode()
        {
            // Uses the same handle as Equals, so wrappers that compare equal hash alike.
            return (int)swigCPtr.Handle.ToInt64();
        }

        public virtual double getVerticalAngle()
        {
            double ret = TorvaDorCommonPINVOKE.IFrameDomeProxy_getVerticalAngle(swigCPtr);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual void setVerticalAngle(double vertricalAngle)
        {
            // The angle is passed to native code unchanged; any rejection appears only as the
            // pending exception thrown on the next line.
            TorvaDorCommonPINVOKE.IFrameDomeProxy_setVerticalAngle(swigCPtr, vertricalAngle);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
        }

    }

}
