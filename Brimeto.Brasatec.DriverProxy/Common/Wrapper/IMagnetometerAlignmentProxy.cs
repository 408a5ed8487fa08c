/*
 * Wraps a native magnetometer-alignment object in a managed proxy that derives from
 * ICalibrationContainerProxy. The proxy keeps its own native pointer, and the base class receives
 * a separately upcast pointer. Dispose releases this class's native object, then calls
 * base.Dispose so the base can release its part. getMagnetometerAlignment asks the native side to
 * view a calibration container as an alignment and wraps what comes back.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {
	using System;
	public class IMagnetometerAlignmentProxy : ICalibrationContainerProxy {
		private System.Runtime.InteropServices.HandleRef swigCPtr;
		/// <summary>
		/// The base is handed the pointer converted by the upcast call, while this class keeps the
		/// raw cPtr for its own calls.
		/// </summary>
		public IMagnetometerAlignmentProxy(System.IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IMagnetometerAlignmentProxy_SWIGUpcast(cPtr), cMemoryOwn) {
			this.swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
		}
		public static System.Runtime.InteropServices.HandleRef getCPtr(IMagnetometerAlignmentProxy obj) {
			return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
		}
		~IMagnetometerAlignmentProxy() {
			Dispose();
		}
		public override void Dispose() {
			lock(this) {
				// A zeroed handle marks an already disposed proxy, so a second Dispose, including
				// the finalizer's, skips the delete.
				if (this.swigCPtr.Handle != System.IntPtr.Zero) {
					if (swigCMemOwn) {
						// The flag is cleared before the delete so the native object is freed at
						// most once.
						swigCMemOwn = false;
						TorvaDorCommonPINVOKE.delete_IMagnetometerAlignmentProxy(this.swigCPtr);
					}
					this.swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
				}
				System.GC.SuppressFinalize(this);
				base.Dispose();
			}
		}
		public override bool Equals(object obj) {
			if(obj == null) return false;
			else if(!(obj is IMagnetometerAlignmentProxy)) return false;
			return ((IMagnetometerAlignmentProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle;
		}
		public override int GetHashCode() {
			// The 64-bit address is truncated to int, so two proxies on the same native object
			// always hash alike.
			return (int)this.swigCPtr.Handle.ToInt64();
		}
		public static IMagnetometerAlignmentProxy getMagnetometerAlignment(ICalibrationContainerProxy iObj) {
  global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.IMagnetometerAlignmentProxy_getMagnetometerAlignment(ICalibrationContainerProxy.getCPtr(iObj));
  // A zero pointer becomes null, and false means the returned proxy never deletes the native
  // object.
  IMagnetometerAlignmentProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IMagnetometerAlignmentProxy(cPtr, false);
  if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  return ret;
		}
	}
}
