/*
 * Wraps a native JPEG settings property and reads its quality value through a native call. The
 * constructor gives the base the pointer from the upcast call and keeps the original here.
 * Dispose, which the finalizer also runs, deletes the native object only when it is owned. It then
 * zeroes the handle and disposes the base.
 */
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
  public class IImagePropertyJpegSettingsProxy : IImagingPropertyProxy {
    private HandleRef swigCPtr;
		
    public IImagePropertyJpegSettingsProxy(System.IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IImagePropertyJpegSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(IImagePropertyJpegSettingsProxy obj) {
      return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~IImagePropertyJpegSettingsProxy() {
      Dispose();
    }

				public override void Dispose()
				{
						lock(this) {
								if(swigCPtr.Handle != System.IntPtr.Zero) {
										if(swigCMemOwn) {
												swigCMemOwn = false;
												NativeMethods.delete_IImagePropertyJpegSettingsProxy(swigCPtr);
										}
										swigCPtr = new HandleRef(null, System.IntPtr.Zero);
								}
								GC.SuppressFinalize(this);
								base.Dispose();
						}
				}

    public override bool Equals(object obj) {
				// Equality compares native addresses only, so two wrappers over the same native
				// object are equal.
				if((obj as IImagePropertyJpegSettingsProxy) != null)
						return swigCPtr.Handle.ToInt64() == ((IImagePropertyJpegSettingsProxy)obj).swigCPtr.Handle.ToInt64();
				else
						return false;
    }

    public override int GetHashCode() {
        // The hash casts the 64-bit address to int, so with an unchecked cast 0x100000010 gives
        // 16; equal wrappers share an address and therefore a hash.
        return (int)swigCPtr.Handle.ToInt64();
    }

    public virtual double getQuality() {
	double ret = NativeMethods.IImagePropertyJpegSettingsProxy_getQuality(swigCPtr);
	// The pending native error is checked after the call, so a failed read throws instead of
	// returning its value.
	if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
	return ret;

    }
  }
}
