/*
 * Wraps a native white balance property and reads its type through a native call, exposing it as
 * WhiteBalanceTypeProxy. The base class receives the upcast pointer, while this class keeps the
 * original handle. Dispose deletes the native object only when this wrapper owns it, then zeroes
 * the handle and disposes the base. Equality and the hash both follow the native address.
 */
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
  public class IImagePropertyWhiteBalanceProxy : IImagingPropertyProxy {
    private HandleRef swigCPtr;
		
    public IImagePropertyWhiteBalanceProxy(System.IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IImagePropertyWhiteBalanceProxy_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(IImagePropertyWhiteBalanceProxy obj) {
      return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~IImagePropertyWhiteBalanceProxy() {
      Dispose();
    }

				public override void Dispose()
				{
						lock(this) {
								if(swigCPtr.Handle != System.IntPtr.Zero) {
										// Ownership comes from the constructor's cMemoryOwn, so
										// wrappers made with false never delete the native object.
										if(swigCMemOwn) {
												swigCMemOwn = false;
												NativeMethods.delete_IImagePropertyWhiteBalanceProxy(swigCPtr);
										}
										swigCPtr = new HandleRef(null, System.IntPtr.Zero);
								}
								GC.SuppressFinalize(this);
								base.Dispose();
						}
				}

    public override bool Equals(object obj) {
				if((obj as IImagePropertyWhiteBalanceProxy) != null)
						return swigCPtr.Handle.ToInt64() == ((IImagePropertyWhiteBalanceProxy)obj).swigCPtr.Handle.ToInt64();
				else
						return false;
    }

    public override int GetHashCode() {
        return (int)swigCPtr.Handle.ToInt64();
    }

    public virtual WhiteBalanceTypeProxy getWhiteBalanceType() {
	// The native integer is cast straight to the enum with no range check, so a value outside its
	// named members passes through unchanged.
	WhiteBalanceTypeProxy ret = (WhiteBalanceTypeProxy)NativeMethods.IImagePropertyWhiteBalanceProxy_getWhiteBalanceType(swigCPtr);
	// The value is returned only when no native error is pending after the call.
	if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
	return ret;

    }
  }
}
