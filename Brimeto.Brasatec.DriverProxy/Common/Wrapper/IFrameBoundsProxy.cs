/*
 * Wraps a native frame-bounds object that reports a bounding rectangular frame and horizontal and
 * vertical spans. It derives from no other proxy, so it holds the ownership flag itself. Dispose
 * deletes the native object only when this wrapper was constructed as its owner. Every query reads
 * from native code and rethrows any error that the native side recorded.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    using global::System;
    using global::System.Runtime.InteropServices;

    public class IFrameBoundsProxy : global::System.IDisposable
    {
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;

        public IFrameBoundsProxy(global::System.IntPtr cPtr, bool cMemoryOwn)
        {
            this.swigCMemOwn = cMemoryOwn;
            // HandleRef ties this wrapper to the pointer, so the wrapper cannot be collected in
            // the middle of a native call that uses it.
            this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        public static global::System.Runtime.InteropServices.HandleRef getCPtr(IFrameBoundsProxy obj)
        {
            return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~IFrameBoundsProxy()
        {
            this.Dispose();
        }

        public virtual void Dispose()
        {
            lock (this)
            {
                // A zero handle means the wrapper is already disposed, so repeated calls only
                // reach SuppressFinalize.
                if (this.swigCPtr.Handle != global::System.IntPtr.Zero)
                {
                    if (this.swigCMemOwn)
                    {
                        this.swigCMemOwn = false;
                        TorvaDorCommonPINVOKE.delete_IFrameBoundsProxy(this.swigCPtr);
                    }
                    this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            var driverProxyObj = obj as IFrameBoundsProxy;

            if (driverProxyObj == null)
                return false;

            // Two wrappers are equal exactly when they point at the same native bounds object.
            return driverProxyObj.swigCPtr.Handle == this.swigCPtr.Handle;
        }

        public override int GetHashCode()
        {
            return (int)this.swigCPtr.Handle.ToInt64();
        }

        public virtual IFrameRectangularProxy getBoundingFrame() {
    global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.IFrameBoundsProxy_getBoundingFrame(this.swigCPtr);
    // A zero pointer means no bounding frame and gives null; otherwise the returned wrapper does
    // not own the frame, so disposing it leaves the native frame alive.
    IFrameRectangularProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IFrameRectangularProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getHorizontalSpan() {
    // The span comes back exactly as native code reports it; nothing is computed or cached on the
    // managed side.
    double ret = TorvaDorCommonPINVOKE.IFrameBoundsProxy_getHorizontalSpan(this.swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getVerticalSpan() {
    double ret = TorvaDorCommonPINVOKE.IFrameBoundsProxy_getVerticalSpan(this.swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
