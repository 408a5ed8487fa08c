/*
 * Wraps a native calibration-results event object behind a managed handle, forwarding each call
 * through TorvaDorCommonPINVOKE and then rethrowing any exception the native side left pending.
 * The cancel flag can be read and written, and results are looked up by type, first with
 * hasCalibrationResult and then with getCalibrationResult. Native memory is released once, by
 * Dispose or the finalizer, and only when this wrapper owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {
	public class CalibrationResultsEventProxy : System.IDisposable {
		private System.Runtime.InteropServices.HandleRef swigCPtr;
		protected bool swigCMemOwn;
		public CalibrationResultsEventProxy(System.IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
		}

		public static System.Runtime.InteropServices.HandleRef getCPtr(CalibrationResultsEventProxy obj) {
			return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
		}

		~CalibrationResultsEventProxy() {
			Dispose();
		}

		/// <summary>
		/// Runs under a lock so the finalizer and an explicit call cannot both free the pointer;
		/// clearing the owner flag and zeroing the handle makes every later call a no-op.
		/// </summary>
		public virtual void Dispose() {
			lock(this) {
				if (swigCPtr.Handle != System.IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						TorvaDorCommonPINVOKE.delete_CalibrationResultsEventProxy(swigCPtr);
					}
					swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
				}
				System.GC.SuppressFinalize(this);
			}
		}

		public override bool Equals(object obj) {
			CalibrationResultsEventProxy p = obj as CalibrationResultsEventProxy;
			if ((object)p == null) 
				return false;
			// Equality is by native address, so two wrappers over the same object are equal
			// whether or not either of them owns it.
			return this.swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64();
		}

		public override int GetHashCode() {
			// On 64-bit the address is truncated, so 0x100000010 hashes to 16, the same as 0x10.
			return (int)this.swigCPtr.Handle.ToInt64();
		}

		public CalibrationResultsEventProxy(ICalibrationResultVector results) : this(TorvaDorCommonPINVOKE.new_CalibrationResultsEventProxy(ICalibrationResultVector.getCPtr(results)), true) {
			if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
		}

		public bool getCancel() {
			bool ret = TorvaDorCommonPINVOKE.CalibrationResultsEventProxy_getCancel(swigCPtr);
			if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public void setCancel(bool cancel) {
			TorvaDorCommonPINVOKE.CalibrationResultsEventProxy_setCancel(swigCPtr, cancel);
			if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
		}

		public bool hasCalibrationResult(CalibrationResultTypeProxy type) {
			bool ret = TorvaDorCommonPINVOKE.CalibrationResultsEventProxy_hasCalibrationResult(swigCPtr, (int)type);
			if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public ICalibrationResultProxy getCalibrationResult(CalibrationResultTypeProxy type) {
			// The wrapper is created with ownership false, so disposing it never deletes the
			// native result.
			ICalibrationResultProxy ret = new ICalibrationResultProxy(TorvaDorCommonPINVOKE.CalibrationResultsEventProxy_getCalibrationResult(swigCPtr, (int)type), false);
			if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

	}

}
