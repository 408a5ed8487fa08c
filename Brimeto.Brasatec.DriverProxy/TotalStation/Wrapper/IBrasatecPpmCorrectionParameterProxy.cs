/*
 * Wraps a native object that reports a carrier wavelength and a refractive index as doubles. A
 * native failure during either read surfaces as the pending exception thrown after the call.
 * Instances normally come from getBrasatecPpmCorrectionParameter, which does not take ownership.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
	using global::System;
	using global::System.Runtime.InteropServices;
	using global::AutolockCalibrationBridge;
	using global::Brimeto.Brasatec.DriverProxy.Common.Wrapper;

	public class IBrasatecPpmCorrectionParameterProxy : IBrasatecInterfaceProxy
	{
		private HandleRef swigCPtr;

		internal IBrasatecPpmCorrectionParameterProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IBrasatecPpmCorrectionParameterProxy_SWIGUpcast(cPtr), cMemoryOwn)
		{
			this.swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef GetHandle(IBrasatecPpmCorrectionParameterProxy obj)
		{
			return (obj != null) ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
		}

		~IBrasatecPpmCorrectionParameterProxy()
		{
			this.Dispose();
		}

		/// <summary>
		/// Deletes the native object only when this wrapper owns it, clearing the flag first. It
		/// then zeroes the handle, so a repeat call skips the native work and only runs
		/// base.Dispose again.
		/// </summary>
		public override void Dispose()
		{
			lock (this)
			{
				if (this.swigCPtr.Handle != IntPtr.Zero)
				{
					if (this.swigCMemOwn)
					{
						this.swigCMemOwn = false;
						NativeMethods.delete_IBrasatecPpmCorrectionParameterProxy(this.swigCPtr);
					}
					this.swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				GC.SuppressFinalize(this);
				base.Dispose();
			}
		}

		public override bool Equals(object obj)
		{
			bool flag = false;
			if (obj is IBrasatecPpmCorrectionParameterProxy)
			{
				// Two wrappers are equal when they point at the same native object, whatever their
				// ownership.
				flag = (((IBrasatecPpmCorrectionParameterProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
			}
			return flag;
		}

		public override int GetHashCode()
		{
			// Truncates the pointer to 32 bits, so equal pointers always hash alike.
			return (int)this.swigCPtr.Handle.ToInt64();
		}

		public virtual double getCarrierWaveLength()
		{
			// The value is returned unchanged from the native side, with no unit conversion or
			// range check here.
			double result = NativeMethods.IBrasatecPpmCorrectionParameterProxy_getCarrierWaveLength(this.swigCPtr);
			if (NativeMethods.PendingException.HasPendingException)
			{
				throw NativeMethods.PendingException.TakePendingException();
			}
			return result;
		}

		public virtual double getRefractiveIndex()
		{
			// Like the wavelength, the refractive index passes through as a raw double once the
			// pending-exception check succeeds.
			double result = NativeMethods.IBrasatecPpmCorrectionParameterProxy_getRefractiveIndex(this.swigCPtr);
			if (NativeMethods.PendingException.HasPendingException)
			{
				throw NativeMethods.PendingException.TakePendingException();
			}
			return result;
		}

		public static IBrasatecPpmCorrectionParameterProxy getBrasatecPpmCorrectionParameter(IBrasatecInterfaceProxy iObj)
		{
			// A zero pointer from the native lookup gives null.
			IntPtr intPtr = NativeMethods.IBrasatecPpmCorrectionParameterProxy_getBrasatecPpmCorrectionParameter(IBrasatecInterfaceProxy.getCPtr(iObj));
			// A non-zero result is wrapped without ownership, so disposing it never deletes the
			// native object.
			IBrasatecPpmCorrectionParameterProxy result = (intPtr == IntPtr.Zero) ? null : new IBrasatecPpmCorrectionParameterProxy(intPtr, false);
			if (NativeMethods.PendingException.HasPendingException)
			{
				throw NativeMethods.PendingException.TakePendingException();
			}
			return result;
		}
	}
}
