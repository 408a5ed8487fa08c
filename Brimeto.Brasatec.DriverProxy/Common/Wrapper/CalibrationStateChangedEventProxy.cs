/*
 * Wraps a native event that carries one calibration state, created from a CalibrationStateProxy
 * value and read back with getState. Each call goes through TorvaDorCommonPINVOKE, then throws any
 * exception the native side left pending. Disposal frees the native object only when this wrapper
 * owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {
	public class CalibrationStateChangedEventProxy : System.IDisposable {
		private System.Runtime.InteropServices.HandleRef swigCPtr;
		protected bool swigCMemOwn;
		public CalibrationStateChangedEventProxy(System.IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
		}

		public static System.Runtime.InteropServices.HandleRef getCPtr(CalibrationStateChangedEventProxy obj) {
			return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
		}

		~CalibrationStateChangedEventProxy() {
			Dispose();
		}

		public virtual void Dispose() {
			lock(this) {
				// A zero handle marks a wrapper already disposed or built over a null pointer, so
				// repeat calls do nothing.
				if (swigCPtr.Handle != System.IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						TorvaDorCommonPINVOKE.delete_CalibrationStateChangedEventProxy(swigCPtr);
					}
					swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
				}
				System.GC.SuppressFinalize(this);
			}
		}

		public override bool Equals(object obj) {
			CalibrationStateChangedEventProxy p = obj as CalibrationStateChangedEventProxy;
			if ((object)p == null) 
				return false;
			return this.swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64();
		}

		public override int GetHashCode() {
			return (int)this.swigCPtr.Handle.ToInt64();
		}

		/// <summary>
		/// The enum crosses as its int value, and the new native object is owned by this wrapper.
		/// </summary>
		public CalibrationStateChangedEventProxy(CalibrationStateProxy state) : this(TorvaDorCommonPINVOKE.new_CalibrationStateChangedEventProxy((int)state), true) {
			if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
		}

		public CalibrationStateProxy getState() {
			int ret = TorvaDorCommonPINVOKE.CalibrationStateChangedEventProxy_getState(swigCPtr);
			if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
			// The cast does not check the value, so an int outside CalibrationStateProxy comes
			// back as an undefined enum value.
			return (CalibrationStateProxy)ret;
		}

	}

}
