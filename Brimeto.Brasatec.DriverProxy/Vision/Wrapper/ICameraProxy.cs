/*
 * Wraps a native camera object behind a HandleRef so managed code can query its information,
 * properties and features. Every query passes the stored pointer to a NativeMethods entry point,
 * then checks NativeMethods.ErrorState and throws the retrieved exception if one is pending. The
 * wrapper owns the native object only when constructed with cMemoryOwn true. Dispose, called
 * directly or from the finalizer, releases an owned object once and then zeroes the handle.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

	using System;
	using System.Runtime.InteropServices;
	using NativeMethods = global::ImagingProperties.NativeMethods;

	public class ICameraProxy : IDisposable {
		/// <summary>
		/// Native pointer held in a HandleRef, which keeps this wrapper reachable until each native
		/// call that uses it returns.
		/// </summary>
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;
	
		public ICameraProxy(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}
	
		/// <summary>
		/// Returns a zero HandleRef for a null wrapper, so a missing camera reaches native code as
		/// a zero pointer instead of throwing here.
		/// </summary>
		public static HandleRef getCPtr(ICameraProxy obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
	
		~ICameraProxy() {
			Dispose();
		}
	
		public virtual void Dispose() {
		  lock(this) {
			if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
				// Cleared before the delete call so that a second Dispose, or the finalizer after
				// an explicit Dispose, cannot release the same native object twice.
				swigCMemOwn = false;
				NativeMethods.delete_ICameraProxy(swigCPtr);
			}
			swigCPtr = new HandleRef(null, IntPtr.Zero);
			GC.SuppressFinalize(this);
		  }
		}
	
	  public override bool Equals(object obj) {
		bool equal = false;
		if (obj is ICameraProxy)
		  equal = (((ICameraProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
		return equal;
	  }
	
	  public override int GetHashCode() {
		// On 64-bit pointers the cast keeps only the low 32 bits, so distinct handles can share a
		// hash code; Equals still compares the full handles.
		return (int)this.swigCPtr.Handle.ToInt64();
	  }

	  public virtual CameraInformationProxy getCameraInfo() {
		int ret = (int)NativeMethods.ICameraProxy_getCameraInfo(swigCPtr);
		if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
		return (CameraInformationProxy)ret;
	  }

	  public virtual bool hasProperty(ImagingPropertyTypeProxy type) {
		bool ret = NativeMethods.ICameraProxy_hasProperty(swigCPtr, (int)type);
		if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
		return ret;
	  }

	  public virtual IImagingPropertyProxy getProperty(ImagingPropertyTypeProxy type) {
		IntPtr cPtr = NativeMethods.ICameraProxy_getProperty(swigCPtr, (int)type);
		// The returned wrapper is built with ownership false, so disposing it never deletes the
		// native property.
		IImagingPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IImagingPropertyProxy(cPtr, false);
		if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
		return ret;
	  }

	  public virtual bool hasFeature(CameraFeatureTypeProxy type) {
		bool ret = NativeMethods.ICameraProxy_hasFeature(swigCPtr, (int)type);
		if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
		return ret;
	  }

	  public virtual ICameraFeatureProxy getFeature(CameraFeatureTypeProxy type) {
		IntPtr cPtr = NativeMethods.ICameraProxy_getFeature(swigCPtr, (int)type);
		ICameraFeatureProxy ret = (cPtr == IntPtr.Zero) ? null : new ICameraFeatureProxy(cPtr, false);
		if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
		return ret;
	  }
	}
}
