/*
 * Wraps a native area frame as a subclass of IFrameProxy and adds getters and setters for a start
 * and a stop horizontal angle. Each accessor passes the value straight to or from native code
 * through this class's own pointer. Afterwards it rethrows any error that the native side
 * recorded. The constructor gives the base the upcast pointer, and Dispose releases this class's
 * handle before calling base.Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    using global::System;
    using global::System.Runtime.InteropServices;

    public class IFrameAreaProxy : IFrameProxy
    {
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;

        /// <summary>
        /// The base receives the pointer converted to the IFrameProxy type; this class keeps the
        /// unconverted pointer, which all the angle accessors below use.
        /// </summary>
        public IFrameAreaProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IFrameAreaProxy_SWIGUpcast(cPtr), cMemoryOwn)
        {
            this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        public static global::System.Runtime.InteropServices.HandleRef getCPtr(IFrameAreaProxy obj)
        {
            return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~IFrameAreaProxy()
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
                        // Cleared before the delete so the inherited flag no longer reports
                        // ownership when base.Dispose runs.
                        this.swigCMemOwn = false;
                        TorvaDorCommonPINVOKE.delete_IFrameAreaProxy(this.swigCPtr);
                    }
                    // A zero handle makes any later Dispose skip this block, so the native area
                    // frame is deleted at most once from here.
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

            var driverProxyObj = obj as IFrameAreaProxy;

            if (driverProxyObj == null)
                return false;

            return driverProxyObj.swigCPtr.Handle == this.swigCPtr.Handle;
        }

        public override int GetHashCode()
        {
            // Derived from the same handle that Equals compares, so wrappers that compare equal
            // also hash alike.
            return (int)this.swigCPtr.Handle.ToInt64();
        }

        public virtual double getStartHorizontalAngle() {
    double ret = TorvaDorCommonPINVOKE.IFrameAreaProxy_getStartHorizontalAngle(this.swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getStopHorizontalAngle() {
    double ret = TorvaDorCommonPINVOKE.IFrameAreaProxy_getStopHorizontalAngle(this.swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setStartHorizontalAngle(double value) {
    // No range check happens on the managed side; a rejection by native code shows up only as the
    // pending exception thrown after the call.
    TorvaDorCommonPINVOKE.IFrameAreaProxy_setStartHorizontalAngle(this.swigCPtr, value);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setStopHorizontalAngle(double value) {
    TorvaDorCommonPINVOKE.IFrameAreaProxy_setStopHorizontalAngle(this.swigCPtr, value);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
