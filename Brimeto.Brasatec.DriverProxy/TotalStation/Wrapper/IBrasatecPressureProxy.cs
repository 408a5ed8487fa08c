/*
 * Wraps a native object that reports a pressure reading as a double. Its lifetime, equality and
 * error handling match the other interface wrappers. Instances come from getBrasatecPressure,
 * which wraps the native object without owning it.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
	using global::System;
	using global::System.Runtime.InteropServices;
	using global::AutolockCalibrationBridge;
	using global::Brimeto.Brasatec.DriverProxy.Common.Wrapper;

	public class IBrasatecPressureProxy : IBrasatecInterfaceProxy
	{
		private HandleRef swigCPtr;

		internal IBrasatecPressureProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IBrasatecPressureProxy_SWIGUpcast(cPtr), cMemoryOwn)
		{
			this.swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef GetHandle(IBrasatecPressureProxy obj)
		{
			return (obj != null) ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
		}

		~IBrasatecPressureProxy()
		{
			this.Dispose();
		}

		/// <summary>
		/// Deletes the native object only for an owning wrapper and clears the flag before
		/// deleting. The handle is then zeroed, so a repeat call skips native work.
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
						NativeMethods.delete_IBrasatecPressureProxy(this.swigCPtr);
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
			if (obj is IBrasatecPressureProxy)
			{
				flag = (((IBrasatecPressureProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
			}
			return flag;
		}

		public override int GetHashCode()
		{
			return (int)this.swigCPtr.Handle.ToInt64();
		}

		public virtual double getPressure()
		{
			// The reading is passed through unchanged; a failure recorded natively is thrown
			// before the value is returned.
			double result = NativeMethods.IBrasatecPressureProxy_getPressure(this.swigCPtr);
			if (NativeMethods.PendingException.HasPendingException)
			{
				throw NativeMethods.PendingException.TakePendingException();
			}
			return result;
		}

		public static IBrasatecPressureProxy getBrasatecPressure(IBrasatecInterfaceProxy iObj)
		{
			// A zero pointer from the native lookup gives null.
			IntPtr intPtr = NativeMethods.IBrasatecPressureProxy_getBrasatecPressure(IBrasatecInterfaceProxy.getCPtr(iObj));
			// Ownership stays on the native side.
			IBrasatecPressureProxy result = (intPtr == IntPtr.Zero) ? null : new IBrasatecPressureProxy(intPtr, false);
			if (NativeMethods.PendingException.HasPendingException)
			{
				throw NativeMethods.PendingException.TakePendingException();
			}
			return result;
		}
	}
}
