/*
 * Gives managed access to a native magnetometer-calibration object as a kind of
 * ICalibrationContainerProxy. Its pointer lives beside the base's upcast pointer. Disposal deletes
 * the native object only if this proxy owns it, and then hands off to the base. The static
 * getMagnetometerCalibration narrows a container to a calibration on the native side and returns a
 * non-owning wrapper.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {
	using System;
	public class IMagnetometerCalibrationProxy : ICalibrationContainerProxy {
		private System.Runtime.InteropServices.HandleRef swigCPtr;
		public IMagnetometerCalibrationProxy(System.IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IMagnetometerCalibrationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
			this.swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
		}
		public static System.Runtime.InteropServices.HandleRef getCPtr(IMagnetometerCalibrationProxy obj) {
			return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
		}
		~IMagnetometerCalibrationProxy() {
			Dispose();
		}
		/// <summary>
		/// The lock keeps a finalizer call and an explicit call from running the delete together.
		/// </summary>
		public override void Dispose() {
			lock(this) {
				if (this.swigCPtr.Handle != System.IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						// The delete runs only when swigCMemOwn was set by the constructor, so
						// wrappers built with false leave the native object alive.
						TorvaDorCommonPINVOKE.delete_IMagnetometerCalibrationProxy(this.swigCPtr);
					}
					this.swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
				}
				System.GC.SuppressFinalize(this);
				base.Dispose();
			}
		}
		public override bool Equals(object obj) {
			if(obj == null) return false;
			else if(!(obj is IMagnetometerCalibrationProxy)) return false;
			// Two proxies are equal when they point at the same native address, even if they are
			// distinct managed objects.
			return ((IMagnetometerCalibrationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle;
		}
		public override int GetHashCode() {
			return (int)this.swigCPtr.Handle.ToInt64();
		}
		public static IMagnetometerCalibrationProxy getMagnetometerCalibration(ICalibrationContainerProxy iObj) {
  // Passing a null container sends a zero handle through getCPtr rather than throwing here.
  global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.IMagnetometerCalibrationProxy_getMagnetometerCalibration(ICalibrationContainerProxy.getCPtr(iObj));
  IMagnetometerCalibrationProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IMagnetometerCalibrationProxy(cPtr, false);
  // Errors raised on the native side are held as a pending exception and rethrown only after the
  // call returns.
  if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  return ret;
		}
	}
}
