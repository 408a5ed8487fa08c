/*
 * Wraps a native event that records a calibration type, passed in as a CalibrationTypeProxy and
 * read back with getCalibrationType. Every native call is followed by a check that rethrows a
 * pending exception from TorvaDorCommonPINVOKE. Ownership decides whether Dispose deletes the
 * native object or only forgets the pointer.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {
	public class CalibrationTypeEventProxy : System.IDisposable {
		private System.Runtime.InteropServices.HandleRef swigCPtr;
		protected bool swigCMemOwn;
		public CalibrationTypeEventProxy(System.IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
		}

		/// <summary>
		/// A null wrapper yields a zero handle, so it reaches native code as a null pointer.
		/// </summary>
		public static System.Runtime.InteropServices.HandleRef getCPtr(CalibrationTypeEventProxy obj) {
			return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
		}

		~CalibrationTypeEventProxy() {
			Dispose();
		}

		public virtual void Dispose() {
			lock(this) {
				if (swigCPtr.Handle != System.IntPtr.Zero) {
					// A wrapper built with cMemoryOwn false over a borrowed pointer only drops its
					// handle here.
					if (swigCMemOwn) {
						swigCMemOwn = false;
						TorvaDorCommonPINVOKE.delete_CalibrationTypeEventProxy(swigCPtr);
					}
					swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
				}
				System.GC.SuppressFinalize(this);
			}
		}

		public override bool Equals(object obj) {
			CalibrationTypeEventProxy p = obj as CalibrationTypeEventProxy;
			if ((object)p == null) 
				return false;
			return this.swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64();
		}

		public override int GetHashCode() {
			return (int)this.swigCPtr.Handle.ToInt64();
		}

		public CalibrationTypeEventProxy(CalibrationTypeProxy calibrationType) : this(TorvaDorCommonPINVOKE.new_CalibrationTypeEventProxy((int)calibrationType), true) {
			if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// The int from the native side is cast without checks, so values outside the enum pass
		/// through unchanged.
		/// </summary>
		public CalibrationTypeProxy getCalibrationType() {
			int ret = TorvaDorCommonPINVOKE.CalibrationTypeEventProxy_getCalibrationType(swigCPtr);
			if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
			return (CalibrationTypeProxy)ret;
		}

	}

}
