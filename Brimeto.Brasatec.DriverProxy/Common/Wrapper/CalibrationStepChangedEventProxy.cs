/*
 * Wraps a native event that carries a calibration step, built from an ICalibrationStepProxy and
 * read back through getStep. Calls are forwarded through TorvaDorCommonPINVOKE and any pending
 * native exception is rethrown after each one. The native event is deleted on Dispose or
 * finalization only when this wrapper owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {
	public class CalibrationStepChangedEventProxy : System.IDisposable {
		private System.Runtime.InteropServices.HandleRef swigCPtr;
		protected bool swigCMemOwn;
		public CalibrationStepChangedEventProxy(System.IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
		}

		public static System.Runtime.InteropServices.HandleRef getCPtr(CalibrationStepChangedEventProxy obj) {
			return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
		}

		~CalibrationStepChangedEventProxy() {
			Dispose();
		}

		public virtual void Dispose() {
			lock(this) {
				if (swigCPtr.Handle != System.IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						TorvaDorCommonPINVOKE.delete_CalibrationStepChangedEventProxy(swigCPtr);
					}
					swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
				}
				System.GC.SuppressFinalize(this);
			}
		}

		public override bool Equals(object obj) {
			CalibrationStepChangedEventProxy p = obj as CalibrationStepChangedEventProxy;
			if ((object)p == null) 
				return false;
			return this.swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64();
		}

		public override int GetHashCode() {
			return (int)this.swigCPtr.Handle.ToInt64();
		}

		/// <summary>
		/// A null step is passed as a zero handle through getCPtr.
		/// </summary>
		public CalibrationStepChangedEventProxy(ICalibrationStepProxy step) : this(TorvaDorCommonPINVOKE.new_CalibrationStepChangedEventProxy(ICalibrationStepProxy.getCPtr(step)), true) {
			if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
		}

		public ICalibrationStepProxy getStep() {
			// The returned step wrapper does not own its native object, so disposing it frees
			// nothing; a new wrapper is made on each call, and Equals on the address tells whether
			// two of them refer to the same step.
			ICalibrationStepProxy ret = new ICalibrationStepProxy(TorvaDorCommonPINVOKE.CalibrationStepChangedEventProxy_getStep(swigCPtr), false);
			if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

	}

}
