/*
 * Wraps a native brightness capture parameter and exposes its allowed range and its current value.
 * Each call passes the stored pointer to NativeMethods and then throws if ErrorState reports a
 * pending error. Ownership, disposal, equality and hashing follow the same HandleRef pattern as
 * the camera wrapper. The native object is released once, in Dispose, and only when this wrapper
 * owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

	using System;
	using System.Runtime.InteropServices;
	using NativeMethods = global::ImagingProperties.NativeMethods;

	public class ICaptureParameterBrightnessProxy : IDisposable {
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;
	
		public ICaptureParameterBrightnessProxy(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}
	
		public static HandleRef getCPtr(ICaptureParameterBrightnessProxy obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
	
		~ICaptureParameterBrightnessProxy() {
			Dispose();
		}
	
		public virtual void Dispose() {
		  lock(this) {
			// Both tests are needed: a zero handle means the wrapper is already disposed, and a
			// wrapper built without ownership must not delete an object it only borrows.
			if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
				swigCMemOwn = false;
				NativeMethods.delete_ICaptureParameterBrightnessProxy(swigCPtr);
			}
			// Zeroing the handle makes later Dispose calls do nothing, and it makes Equals treat
			// any two disposed wrappers as equal.
			swigCPtr = new HandleRef(null, IntPtr.Zero);
			GC.SuppressFinalize(this);
		  }
		}
	
	  public override bool Equals(object obj) {
		bool equal = false;
		if (obj is ICaptureParameterBrightnessProxy)
		  equal = (((ICaptureParameterBrightnessProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
		return equal;
	  }
	
	  public override int GetHashCode() {
		return (int)this.swigCPtr.Handle.ToInt64();
	  }

	  public virtual int getMinBrightness() {
		int ret = NativeMethods.ICaptureParameterBrightnessProxy_getMinBrightness(swigCPtr);
		if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
		return ret;
	  }

	  public virtual int getMaxBrightness() {
		int ret = NativeMethods.ICaptureParameterBrightnessProxy_getMaxBrightness(swigCPtr);
		if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
		return ret;
	  }

	  public virtual int getBrightness() {
		int ret = NativeMethods.ICaptureParameterBrightnessProxy_getBrightness(swigCPtr);
		if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
		return ret;
	  }

	  /// <summary>
	  /// The value goes to native code exactly as given. Any error raised there is thrown here
	  /// after the call returns.
	  /// </summary>
	  public virtual void setBrightness(int brightness) {
		NativeMethods.ICaptureParameterBrightnessProxy_setBrightness(swigCPtr, brightness);
		if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
	  }
	}
}
