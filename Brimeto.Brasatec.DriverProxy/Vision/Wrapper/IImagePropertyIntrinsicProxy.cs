/*
 * Wraps a native intrinsic image property so managed code can hold, compare and release it, and
 * reads its contract property through a native call. The base class gets the pointer returned by
 * the upcast call, and this class keeps the original in its own handle. Dispose frees the native
 * object only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
  public class IImagePropertyIntrinsicProxy : IImagingPropertyProxy {
    private HandleRef swigCPtr;
		
    public IImagePropertyIntrinsicProxy(System.IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IImagePropertyIntrinsicProxy_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(IImagePropertyIntrinsicProxy obj) {
      return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~IImagePropertyIntrinsicProxy() {
      Dispose();
    }

				public override void Dispose()
				{
						lock(this) {
								if(swigCPtr.Handle != System.IntPtr.Zero) {
										// The flag is cleared before the delete call, so a later
										// Dispose, such as the one from the finalizer, cannot
										// delete the same object twice.
										if(swigCMemOwn) {
												swigCMemOwn = false;
												NativeMethods.delete_IImagePropertyIntrinsicProxy(swigCPtr);
										}
										swigCPtr = new HandleRef(null, System.IntPtr.Zero);
								}
								GC.SuppressFinalize(this);
								base.Dispose();
						}
				}

    public override bool Equals(object obj) {
				if((obj as IImagePropertyIntrinsicProxy) != null)
						return swigCPtr.Handle.ToInt64() == ((IImagePropertyIntrinsicProxy)obj).swigCPtr.Handle.ToInt64();
				else
						return false;
    }

    public override int GetHashCode() {
        return (int)swigCPtr.Handle.ToInt64();
    }

    public static Brimeto.ContractsProxy.Wrapper.IIntrinsicImagePropertyProxy getContractProperty(IImagePropertyIntrinsicProxy iObj) {
	// Through getCPtr, a null iObj becomes a zero pointer.
	IntPtr cPtr = NativeMethods.IImagePropertyIntrinsicProxy_getContractProperty(IImagePropertyIntrinsicProxy.getCPtr(iObj));

	// The result wrapper is built with ownership false, so disposing it never deletes the native
	// object, and a zero pointer yields null.
	Brimeto.ContractsProxy.Wrapper.IIntrinsicImagePropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.ContractsProxy.Wrapper.IIntrinsicImagePropertyProxy(cPtr, false);
	// The error check runs after wrapping, so on a pending native error the wrapper is dropped and
	// the retrieved exception is thrown.
	if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
	return ret;

    }
  }
}
