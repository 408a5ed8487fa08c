/*
 * Wraps a native frame capture parameter that derives from the panoramic capture parameter,
 * letting callers list frame types, create a frame, and read or replace the current and default
 * frames. The constructor hands the base class the upcast pointer from NativeMethods and keeps the
 * original pointer for this class's own calls. Both levels share the single protected ownership
 * flag, swigCMemOwn. Dispose releases the native object through this class's delete call and
 * clears the flag, so the base Dispose, reached last, does not delete it again.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

	using System;
	using System.Runtime.InteropServices;
	using NativeMethods = global::ImagingProperties.NativeMethods;

	public class ICaptureParameterFrameProxy : IPanoramicCaptureParameterProxy {
		private HandleRef swigCPtr;
	
		/// <summary>
		/// cPtr must point at the frame parameter itself; the base class receives the converted
		/// pointer for its own native calls.
		/// </summary>
		public ICaptureParameterFrameProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.ICaptureParameterFrameProxy_SWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef(this, cPtr);
		}
	
		public static HandleRef getCPtr(ICaptureParameterFrameProxy obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
	
		~ICaptureParameterFrameProxy() {
			Dispose();
		}
	
		public override void Dispose() {
		  lock(this) {
			if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
				swigCMemOwn = false;
				NativeMethods.delete_ICaptureParameterFrameProxy(swigCPtr);
			}
			swigCPtr = new HandleRef(null, IntPtr.Zero);
			GC.SuppressFinalize(this);
			// Called while the lock is held. Monitor locks are re-entrant, so the base Dispose
			// taking lock(this) again on the same thread does not block.
			base.Dispose();
		  }
		}
	
	  public override bool Equals(object obj) {
		bool equal = false;
		if (obj is ICaptureParameterFrameProxy)
		  equal = (((ICaptureParameterFrameProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
		return equal;
	  }
	
	  public override int GetHashCode() {
		return (int)this.swigCPtr.Handle.ToInt64();
	  }

	  public virtual Brimeto.Brasatec.DriverProxy.Vision.Wrapper.FrameTypeVector listAllFrameTypes() {
		// The vector wrapper is created as owner (true) of the native vector returned by the call.
		Brimeto.Brasatec.DriverProxy.Vision.Wrapper.FrameTypeVector ret = new Brimeto.Brasatec.DriverProxy.Vision.Wrapper.FrameTypeVector(NativeMethods.ICaptureParameterFrameProxy_listAllFrameTypes(swigCPtr), true);
		if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
		return ret;
	  }

	  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy createFrame(Brimeto.Brasatec.DriverProxy.Common.Wrapper.FrameTypeProxy frameType) {
		IntPtr cPtr = NativeMethods.ICaptureParameterFrameProxy_createFrame(swigCPtr, (int)frameType);
		// Unlike getFrame and getDefaultFrame, the new frame is wrapped as owned, so its native
		// object is deleted when the caller disposes it or its finalizer runs.
		Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy(cPtr, true);
		if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
		return ret;
	  }

	  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy getFrame() {
		IntPtr cPtr = NativeMethods.ICaptureParameterFrameProxy_getFrame(swigCPtr);
		Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy(cPtr, false);
		if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
		return ret;
	  }

	  public virtual void setFrame(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy frame) {
		// A null frame reaches native code as a zero pointer through getCPtr.
		NativeMethods.ICaptureParameterFrameProxy_setFrame(swigCPtr, Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy.getCPtr(frame));
		if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
	  }

	  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy getDefaultFrame() {
		IntPtr cPtr = NativeMethods.ICaptureParameterFrameProxy_getDefaultFrame(swigCPtr);
		Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy(cPtr, false);
		if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
		return ret;
	  }
	}
}
