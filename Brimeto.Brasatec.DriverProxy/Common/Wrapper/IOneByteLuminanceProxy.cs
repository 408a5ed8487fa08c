/*
 * Presents a native one-byte luminance source through ILuminanceProxy, keeping its own native
 * pointer beside the upcast one the base holds. Cleanup deletes the owned native object once,
 * zeroes the pointer and then lets the base dispose. getLuminance reads a single byte from the
 * native object and checks for a pending native exception before returning it.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {
	using System;
	public class IOneByteLuminanceProxy : ILuminanceProxy {
		private System.Runtime.InteropServices.HandleRef swigCPtr;
		public IOneByteLuminanceProxy(System.IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IOneByteLuminanceProxy_SWIGUpcast(cPtr), cMemoryOwn) {
			this.swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
		}
		public static System.Runtime.InteropServices.HandleRef getCPtr(IOneByteLuminanceProxy obj) {
			return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
		}
		~IOneByteLuminanceProxy() {
			Dispose();
		}
		public override void Dispose() {
			lock(this) {
				// Once the handle is zeroed by an earlier Dispose, the delete is skipped but
				// base.Dispose still runs.
				if (this.swigCPtr.Handle != System.IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						TorvaDorCommonPINVOKE.delete_IOneByteLuminanceProxy(this.swigCPtr);
					}
					this.swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
				}
				System.GC.SuppressFinalize(this);
				base.Dispose();
			}
		}
		public override bool Equals(object obj) {
			if(obj == null) return false;
			else if(!(obj is IOneByteLuminanceProxy)) return false;
			return ((IOneByteLuminanceProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle;
		}
		public override int GetHashCode() {
			// Equal native handles give equal hashes, which keeps hashing consistent with Equals.
			return (int)this.swigCPtr.Handle.ToInt64();
		}
		public virtual byte getLuminance() {
  // The result is a byte, so values range from 0 to 255.
  byte ret = TorvaDorCommonPINVOKE.IOneByteLuminanceProxy_getLuminance(swigCPtr);
  if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  return ret;
		}
	}
}
