/*
 * Wraps a native maximum-frame-rate video capture parameter, letting callers list the supported
 * rates, test a single rate, and read or set the current maximum. Frame rates cross the native
 * boundary as int and are cast back to FrameRateProxy on return, so an unexpected native value
 * still yields an enum value, one without a name. Construction and disposal follow the frame
 * parameter wrapper: the base class receives the upcast pointer, and both levels share
 * swigCMemOwn.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

	using System;
	using System.Runtime.InteropServices;
	using NativeMethods = global::ImagingProperties.NativeMethods;

	public class ICaptureParameterFrameRateMaximumProxy : IVideoCaptureParameterProxy {
		private HandleRef swigCPtr;
	
		public ICaptureParameterFrameRateMaximumProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.ICaptureParameterFrameRateMaximumProxy_SWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef(this, cPtr);
		}
	
		public static HandleRef getCPtr(ICaptureParameterFrameRateMaximumProxy obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
	
		~ICaptureParameterFrameRateMaximumProxy() {
			Dispose();
		}
	
		public override void Dispose() {
		  lock(this) {
			// The derived delete runs first. Clearing the shared flag stops base.Dispose from
			// deleting the object again through the upcast pointer.
			if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
				swigCMemOwn = false;
				NativeMethods.delete_ICaptureParameterFrameRateMaximumProxy(swigCPtr);
			}
			swigCPtr = new HandleRef(null, IntPtr.Zero);
			GC.SuppressFinalize(this);
			base.Dispose();
		  }
		}
	
	  public override bool Equals(object obj) {
		bool equal = false;
		if (obj is ICaptureParameterFrameRateMaximumProxy)
		  equal = (((ICaptureParameterFrameRateMaximumProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
		return equal;
	  }
	
	  public override int GetHashCode() {
		return (int)this.swigCPtr.Handle.ToInt64();
	  }

	  public virtual Brimeto.Brasatec.DriverProxy.Vision.Wrapper.FrameRateVector listSupportedFrameRates() {
		Brimeto.Brasatec.DriverProxy.Vision.Wrapper.FrameRateVector ret = new Brimeto.Brasatec.DriverProxy.Vision.Wrapper.FrameRateVector(NativeMethods.ICaptureParameterFrameRateMaximumProxy_listSupportedFrameRates(swigCPtr), true);
		if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
		return ret;
	  }

	  public virtual bool isSupported(Brimeto.Brasatec.DriverProxy.Vision.Wrapper.FrameRateProxy frameRate) {
		bool ret = NativeMethods.ICaptureParameterFrameRateMaximumProxy_isSupported(swigCPtr, (int)frameRate);
		if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
		return ret;
	  }

	  public virtual Brimeto.Brasatec.DriverProxy.Vision.Wrapper.FrameRateProxy getFrameRateMaximum() {
		// The value is read as int and the error check runs before the enum cast, so a pending
		// error is thrown first. The cast itself never fails, even for out-of-range values.
		int ret = (int)NativeMethods.ICaptureParameterFrameRateMaximumProxy_getFrameRateMaximum(swigCPtr);
		if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
		return (Brimeto.Brasatec.DriverProxy.Vision.Wrapper.FrameRateProxy)ret;
	  }

	  /// <summary>
	  /// isSupported lets callers check a rate before passing it here. This method sends the rate
	  /// on as given and reports any native error as an exception.
	  /// </summary>
	  public virtual void setFrameRateMaximum(Brimeto.Brasatec.DriverProxy.Vision.Wrapper.FrameRateProxy frameRate) {
		NativeMethods.ICaptureParameterFrameRateMaximumProxy_setFrameRateMaximum(swigCPtr, (int)frameRate);
		if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
	  }
	 }
}
