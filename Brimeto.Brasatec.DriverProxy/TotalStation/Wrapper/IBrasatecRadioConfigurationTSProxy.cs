/*
 * Wraps a native radio configuration interface. It lists the supported radio modes and checks
 * single modes, creates a configuration object for a mode, and reads or replaces the active
 * configuration. Configurations from createRadioConfiguration are owned by the caller. The one
 * from getRadioConfiguration is not owned, so disposing it leaves the native object in place.
 * Every call rethrows an exception recorded on the native side after the call returns.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
	using global::System;
	using global::System.Runtime.InteropServices;
	using global::AutolockCalibrationBridge;
	using global::Brimeto.Brasatec.DriverProxy.Common.Wrapper;

	public class IBrasatecRadioConfigurationTSProxy : IBrasatecInterfaceProxy
	{
		private HandleRef swigCPtr;

		internal IBrasatecRadioConfigurationTSProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IBrasatecRadioConfigurationTSProxy_SWIGUpcast(cPtr), cMemoryOwn)
		{
			this.swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef GetHandle(IBrasatecRadioConfigurationTSProxy obj)
		{
			return (obj != null) ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
		}

		~IBrasatecRadioConfigurationTSProxy()
		{
			this.Dispose();
		}

		/// <summary>
		/// Deletes the native object only when this wrapper owns it, clearing the flag before the
		/// delete. The handle is then zeroed, so a repeat call does no native work.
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
						NativeMethods.delete_IBrasatecRadioConfigurationTSProxy(this.swigCPtr);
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
			if (obj is IBrasatecRadioConfigurationTSProxy)
			{
				flag = (((IBrasatecRadioConfigurationTSProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
			}
			return flag;
		}

		public override int GetHashCode()
		{
			return (int)this.swigCPtr.Handle.ToInt64();
		}

		public virtual RadioModeVector listSupportedRadioModes()
		{
			// The returned vector owns the native list, so disposing it frees that memory.
			RadioModeVector result = new RadioModeVector(NativeMethods.IBrasatecRadioConfigurationTSProxy_listSupportedRadioModes(this.swigCPtr), true);
			if (NativeMethods.PendingException.HasPendingException)
			{
				throw NativeMethods.PendingException.TakePendingException();
			}
			return result;
		}

		public virtual bool isSupported(RadioModeProxy mode)
		{
			// The enum is passed as its int value, so a value with no named member reaches the
			// native side unchanged.
			bool result = NativeMethods.IBrasatecRadioConfigurationTSProxy_isSupported(this.swigCPtr, (int)mode);
			if (NativeMethods.PendingException.HasPendingException)
			{
				throw NativeMethods.PendingException.TakePendingException();
			}
			return result;
		}

		public virtual IRadioConfigurationTSProxy createRadioConfiguration(RadioModeProxy mode)
		{
			IntPtr intPtr = NativeMethods.IBrasatecRadioConfigurationTSProxy_createRadioConfiguration(this.swigCPtr, (int)mode);
			// A zero pointer yields null. Otherwise the caller owns the new configuration and
			// should dispose it to delete the native object.
			IRadioConfigurationTSProxy result = (intPtr == IntPtr.Zero) ? null : new IRadioConfigurationTSProxy(intPtr, true);
			if (NativeMethods.PendingException.HasPendingException)
			{
				throw NativeMethods.PendingException.TakePendingException();
			}
			return result;
		}

		public virtual IRadioConfigurationTSProxy getRadioConfiguration()
		{
			// Unlike createRadioConfiguration, there is no zero-pointer check, so the result is
			// never null. It is wrapped without ownership.
			IRadioConfigurationTSProxy result = new IRadioConfigurationTSProxy(NativeMethods.IBrasatecRadioConfigurationTSProxy_getRadioConfiguration(this.swigCPtr), false);
			if (NativeMethods.PendingException.HasPendingException)
			{
				throw NativeMethods.PendingException.TakePendingException();
			}
			return result;
		}

		public virtual void setRadioConfiguration(IRadioConfigurationTSProxy radioConfiguration)
		{
			// The configuration is passed by handle, and a null argument becomes a zero handle
			// through GetHandle.
			NativeMethods.IBrasatecRadioConfigurationTSProxy_setRadioConfiguration(this.swigCPtr, IRadioConfigurationTSProxy.GetHandle(radioConfiguration));
			if (NativeMethods.PendingException.HasPendingException)
			{
				throw NativeMethods.PendingException.TakePendingException();
			}
		}

		public static IBrasatecRadioConfigurationTSProxy getBrasatecRadioConfiguration(IBrasatecInterfaceProxy iObj)
		{
			// A zero pointer from the native lookup gives null.
			IntPtr intPtr = NativeMethods.IBrasatecRadioConfigurationTSProxy_getBrasatecRadioConfiguration(IBrasatecInterfaceProxy.getCPtr(iObj));
			// The wrapper never owns the native object, so disposing it leaves that object alive.
			IBrasatecRadioConfigurationTSProxy result = (intPtr == IntPtr.Zero) ? null : new IBrasatecRadioConfigurationTSProxy(intPtr, false);
			if (NativeMethods.PendingException.HasPendingException)
			{
				throw NativeMethods.PendingException.TakePendingException();
			}
			return result;
		}
	}
}
