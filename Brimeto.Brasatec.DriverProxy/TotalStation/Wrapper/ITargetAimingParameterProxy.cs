/*
 * Wraps a native target-aiming parameter object behind a handle, and a flag records whether this
 * wrapper owns it and so must delete it on disposal. Equality and hashing go by the native
 * pointer's address. Every native call is followed by a check that rethrows any exception the
 * native side left pending. The static accessor returns a non-owning wrapper for a related native
 * object.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
	using System;
	using System.Runtime.InteropServices;
	using AutolockCalibrationBridge;
	
	public class ITargetAimingParameterProxy : IDisposable {
		protected bool swigCMemOwn;
		private HandleRef swigCPtr;
	
		internal ITargetAimingParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			// Passing this into the HandleRef keeps the wrapper reachable while a native call is
			// using the pointer.
			swigCPtr = new HandleRef(this, cPtr);
		}
	
		internal static HandleRef GetHandle(ITargetAimingParameterProxy obj) {
			// A null wrapper becomes a zero handle, so the native call receives a null pointer.
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
		~ITargetAimingParameterProxy() {
			Dispose();
		}
		
		public virtual void Dispose() {
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						// The flag is cleared before the delete, so a later Dispose or the
						// finalizer cannot delete the same object a second time.
						swigCMemOwn = false;
						NativeMethods.CSharp_delete_ITargetAimingParameterProxy(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				GC.SuppressFinalize(this);
			}
		}
		
		public override bool Equals(object obj) {
			bool equal = false;
			if ((obj != null) && (obj is ITargetAimingParameterProxy))
				equal = (((ITargetAimingParameterProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
			return equal;
		}
		
		public override int GetHashCode() {
			// On 64-bit pointers this keeps only the low 32 bits, but equal wrappers still hash
			// alike.
			return (int)this.swigCPtr.Handle.ToInt64();
		}
		
		public virtual TargetAimingParameterTypeProxy Type() {
			int ret = NativeMethods.CSharp_ITargetAimingParameterProxy_Type(swigCPtr);
			if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
			return (TargetAimingParameterTypeProxy)ret;
		}
		
		public static ITargetAimingParameterLostTargetFollowTimeProxy getTargetAimingParameterLostTargetFollowTime(ITargetAimingParameterProxy iObj) {
			IntPtr cPtr = NativeMethods.CSharp_ITargetAimingParameterProxy_getTargetAimingParameterLostTargetFollowTime(ITargetAimingParameterProxy.GetHandle(iObj));
			// A zero pointer gives null, and a false ownership flag means disposing the result
			// never deletes the native object.
			ITargetAimingParameterLostTargetFollowTimeProxy ret = (cPtr == IntPtr.Zero) ? null : new ITargetAimingParameterLostTargetFollowTimeProxy(cPtr, false);
			if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
			return ret;
		}
	
	}
}
