/*
 * Wraps a native power-source object with an owning or non-owning pointer, managing deletion
 * itself. getPowerSourceType asks the native side for the kind of source and returns it as the
 * PowerSourceTypeProxy enum. Three static methods, getInternalBattery, getRadioBattery and
 * getExternalPower, each hand a power source to the native side and wrap the pointer it returns as
 * the matching proxy type. Each of those wrappers is non-owning, and a zero pointer comes back as
 * null. A caller can check the type first and then pick the matching getter.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {
	using System;
	public class IPowerSourceProxy : System.IDisposable {
		private System.Runtime.InteropServices.HandleRef swigCPtr;
		/// <summary>
		/// It records whether Dispose must delete the native object, and it is cleared before the
		/// delete so the delete never repeats.
		/// </summary>
		protected bool swigCMemOwn;
		public IPowerSourceProxy(System.IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
		}
		public static System.Runtime.InteropServices.HandleRef getCPtr(IPowerSourceProxy obj) {
			return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
		}
		~IPowerSourceProxy() {
			Dispose();
		}
		/// <summary>
		/// The lock serialises Dispose calls, and SuppressFinalize stops the finalizer from running
		/// Dispose again.
		/// </summary>
		public virtual void Dispose() {
			lock(this) {
				if (swigCPtr.Handle != System.IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						TorvaDorCommonPINVOKE.delete_IPowerSourceProxy(swigCPtr);
					}
					swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
				}
				System.GC.SuppressFinalize(this);
			}
		}
		public override bool Equals(object obj) {
			if(obj == null) return false;
			else if(!(obj is IPowerSourceProxy)) return false;
			return ((IPowerSourceProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle;
		}
		public override int GetHashCode() {
			return (int)this.swigCPtr.Handle.ToInt64();
		}
		public virtual PowerSourceTypeProxy getPowerSourceType() {
  // The native call returns a plain int that is cast to the enum; a value with no named member
  // still casts without error.
  int ret = TorvaDorCommonPINVOKE.IPowerSourceProxy_getPowerSourceType(swigCPtr);
  if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  return (PowerSourceTypeProxy)ret;
		}
		public static IInternalBatteryProxy getInternalBattery(IPowerSourceProxy iObj) {
  // getCPtr turns a null iObj into a zero handle, so the native call decides what happens on null
  // input.
  global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.IPowerSourceProxy_getInternalBattery(IPowerSourceProxy.getCPtr(iObj));
  // A zero pointer yields null, for example when this source is not an internal battery, and the
  // false flag leaves the native object's lifetime to its owner.
  IInternalBatteryProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IInternalBatteryProxy(cPtr, false);
  if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  return ret;
		}
		public static IRadioBatteryProxy getRadioBattery(IPowerSourceProxy iObj) {
  global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.IPowerSourceProxy_getRadioBattery(IPowerSourceProxy.getCPtr(iObj));
  // This follows the same pattern for a radio battery: a zero pointer gives null, and a non-zero
  // pointer gives a non-owning wrapper.
  IRadioBatteryProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IRadioBatteryProxy(cPtr, false);
  if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  return ret;
		}
		public static IExternalPowerProxy getExternalPower(IPowerSourceProxy iObj) {
  global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.IPowerSourceProxy_getExternalPower(IPowerSourceProxy.getCPtr(iObj));
  // The exception check below runs after the wrapper is built, so a native error discards the
  // wrapper that was just created.
  IExternalPowerProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IExternalPowerProxy(cPtr, false);
  if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  return ret;
		}
	}
}
