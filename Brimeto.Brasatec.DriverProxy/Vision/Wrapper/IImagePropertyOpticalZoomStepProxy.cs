/*
 * Wraps a native optical zoom step property and reads its step through a native call. The base
 * class receives the upcast pointer, while this class keeps the original handle for its own calls
 * and for deletion. Dispose deletes the native object only when this wrapper owns it and leaves
 * the handle zeroed.
 */
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
  public class IImagePropertyOpticalZoomStepProxy : IImagingPropertyProxy {
    private HandleRef swigCPtr;
		
    public IImagePropertyOpticalZoomStepProxy(System.IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IImagePropertyOpticalZoomStepProxy_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(IImagePropertyOpticalZoomStepProxy obj) {
      return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~IImagePropertyOpticalZoomStepProxy() {
      Dispose();
    }

				public override void Dispose()
				{
						lock(this) {
								// With the handle already zero, the native part is skipped, but
								// finalizer suppression and base Dispose still run on every call.
								if(swigCPtr.Handle != System.IntPtr.Zero) {
										if(swigCMemOwn) {
												swigCMemOwn = false;
												NativeMethods.delete_IImagePropertyOpticalZoomStepProxy(swigCPtr);
										}
										swigCPtr = new HandleRef(null, System.IntPtr.Zero);
								}
								GC.SuppressFinalize(this);
								base.Dispose();
						}
				}

    public override bool Equals(object obj) {
				// Any object that is not this wrapper type, null included, compares unequal.
				if((obj as IImagePropertyOpticalZoomStepProxy) != null)
						return swigCPtr.Handle.ToInt64() == ((IImagePropertyOpticalZoomStepProxy)obj).swigCPtr.Handle.ToInt64();
				else
						return false;
    }

    public override int GetHashCode() {
        return (int)swigCPtr.Handle.ToInt64();
    }

    public virtual int getZoomStep() {
	int ret = NativeMethods.IImagePropertyOpticalZoomStepProxy_getZoomStep(swigCPtr);
	// A pending native error is turned into an exception here instead of the step being returned.
	if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
	return ret;

    }
  }
}
