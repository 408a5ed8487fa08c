/*
 * Wraps a native multi-target search object so managed code can register and remove state,
 * observation and progress listeners, ask which search parameter types it supports, create
 * parameters, start a search and cancel it. Each instance keeps its own native pointer, while the
 * base class holds the pointer converted to the base interface. Every native call is followed by a
 * check of NativeMethods.PendingException, so a failure recorded on the native side surfaces as a
 * managed exception once the call has returned. Instances come from the static
 * getBrasatecMultiTargetSearch lookup, which never takes ownership, or from the internal
 * constructor with an explicit ownership flag. Only an owning wrapper deletes the native object on
 * Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
	using global::System;
	using global::System.Runtime.InteropServices;
	using global::AutolockCalibrationBridge;
	using global::Brimeto.Brasatec.DriverProxy.Common.Wrapper;

	public class IBrasatecMultiTargetSearchProxy : IBrasatecInterfaceProxy
	{
		/// <summary>
		/// Pointer to the native object as this interface. HandleRef keeps this wrapper reachable
		/// while a native call that uses the pointer is still running.
		/// </summary>
		private HandleRef swigCPtr;

		/// <summary>
		/// The base gets the pointer after the native upcast call, while this class stores cPtr
		/// unchanged. cMemoryOwn decides whether Dispose later deletes the native object.
		/// </summary>
		internal IBrasatecMultiTargetSearchProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IBrasatecMultiTargetSearchProxy_SWIGUpcast(cPtr), cMemoryOwn)
		{
			this.swigCPtr = new HandleRef(this, cPtr);
		}

		/// <summary>
		/// A null wrapper maps to a zero handle, so callers can pass null through to native
		/// functions.
		/// </summary>
		internal static HandleRef GetHandle(IBrasatecMultiTargetSearchProxy obj)
		{
			return (obj != null) ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
		}

		/// <summary>
		/// Covers wrappers that were never disposed explicitly. Dispose calls GC.SuppressFinalize,
		/// so this does not run again after an explicit Dispose.
		/// </summary>
		~IBrasatecMultiTargetSearchProxy()
		{
			this.Dispose();
		}

		/// <summary>
		/// Runs under a lock on the instance. After the first call the handle is zero, so a repeat
		/// call skips the native work and only reaches base.Dispose again. A non-owning wrapper
		/// just forgets the pointer.
		/// </summary>
		public override void Dispose()
		{
			lock (this)
			{
				if (this.swigCPtr.Handle != IntPtr.Zero)
				{
					if (this.swigCMemOwn)
					{
						// The ownership flag is cleared before the delete, so no later path can
						// try to delete the same native object a second time.
						this.swigCMemOwn = false;
						NativeMethods.delete_IBrasatecMultiTargetSearchProxy(this.swigCPtr);
					}
					this.swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				GC.SuppressFinalize(this);
				base.Dispose();
			}
		}

		/// <summary>
		/// Equality means the same native pointer: two wrappers around one native object are equal
		/// whatever their ownership. An object of any other type is never equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			bool flag = false;
			if (obj is IBrasatecMultiTargetSearchProxy)
			{
				flag = (((IBrasatecMultiTargetSearchProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
			}
			return flag;
		}

		/// <summary>
		/// The pointer is truncated to its low 32 bits, so a handle of 0x100000010 hashes to 16.
		/// Equal pointers always give equal hashes, which keeps this consistent with Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return (int)this.swigCPtr.Handle.ToInt64();
		}

		public virtual void addSearchStateChangedListener(ISearchStateChangedListenerProxy listener)
		{
			NativeMethods.IBrasatecMultiTargetSearchProxy_addSearchStateChangedListener(this.swigCPtr, ISearchStateChangedListenerProxy.GetCPointer(listener));
			// The native side records an exception instead of throwing across the boundary. Taking
			// it here rethrows it in managed code and clears it for the next call. Every method
			// below follows this pattern.
			if (NativeMethods.PendingException.HasPendingException)
			{
				throw NativeMethods.PendingException.TakePendingException();
			}
		}

		public virtual void removeSearchStateChangedListener(ISearchStateChangedListenerProxy listener)
		{
			NativeMethods.IBrasatecMultiTargetSearchProxy_removeSearchStateChangedListener(this.swigCPtr, ISearchStateChangedListenerProxy.GetCPointer(listener));
			if (NativeMethods.PendingException.HasPendingException)
			{
				throw NativeMethods.PendingException.TakePendingException();
			}
		}

		public virtual void addSearchObservationsListener(ISearchObservationsListenerProxy listener)
		{
			NativeMethods.IBrasatecMultiTargetSearchProxy_addSearchObservationsListener(this.swigCPtr, ISearchObservationsListenerProxy.getCPtr(listener));
			if (NativeMethods.PendingException.HasPendingException)
			{
				throw NativeMethods.PendingException.TakePendingException();
			}
		}

		public virtual void removeSearchObservationsListener(ISearchObservationsListenerProxy listener)
		{
			NativeMethods.IBrasatecMultiTargetSearchProxy_removeSearchObservationsListener(this.swigCPtr, ISearchObservationsListenerProxy.getCPtr(listener));
			if (NativeMethods.PendingException.HasPendingException)
			{
				throw NativeMethods.PendingException.TakePendingException();
			}
		}

		public virtual void addSearchProgressListener(ISearchProgressListenerProxy listener)
		{
			NativeMethods.IBrasatecMultiTargetSearchProxy_addSearchProgressListener(this.swigCPtr, ISearchProgressListenerProxy.GetCPointer(listener));
			if (NativeMethods.PendingException.HasPendingException)
			{
				throw NativeMethods.PendingException.TakePendingException();
			}
		}

		public virtual void removeSearchProgressListener(ISearchProgressListenerProxy listener)
		{
			NativeMethods.IBrasatecMultiTargetSearchProxy_removeSearchProgressListener(this.swigCPtr, ISearchProgressListenerProxy.GetCPointer(listener));
			if (NativeMethods.PendingException.HasPendingException)
			{
				throw NativeMethods.PendingException.TakePendingException();
			}
		}

		/// <summary>
		/// The native int is cast to SearchStateProxy without a range check, so a value with no
		/// named member comes through as an unnamed enum value.
		/// </summary>
		public virtual SearchStateProxy getSearchState()
		{
			int num = NativeMethods.IBrasatecMultiTargetSearchProxy_getSearchState(this.swigCPtr);
			if (NativeMethods.PendingException.HasPendingException)
			{
				throw NativeMethods.PendingException.TakePendingException();
			}
			return (SearchStateProxy)num;
		}

		public virtual SearchParameterTypeVector listSupportedSearchParameterTypes()
		{
			// Passing true gives the vector ownership of the native list, so disposing the vector
			// frees it.
			SearchParameterTypeVector result = new SearchParameterTypeVector(NativeMethods.IBrasatecMultiTargetSearchProxy_listSupportedSearchParameterTypes(this.swigCPtr), true);
			if (NativeMethods.PendingException.HasPendingException)
			{
				throw NativeMethods.PendingException.TakePendingException();
			}
			return result;
		}

		public virtual bool isSearchParameterSupported(SearchParameterTypeProxy type)
		{
			bool result = NativeMethods.IBrasatecMultiTargetSearchProxy_isSearchParameterSupported(this.swigCPtr, (int)type);
			if (NativeMethods.PendingException.HasPendingException)
			{
				throw NativeMethods.PendingException.TakePendingException();
			}
			return result;
		}

		public virtual ISearchParameterProxy createParameter(SearchParameterTypeProxy parameterType)
		{
			IntPtr intPtr = NativeMethods.IBrasatecMultiTargetSearchProxy_createParameter(this.swigCPtr, (int)parameterType);
			// A zero pointer yields null. Otherwise the caller owns the new parameter, and
			// disposing it deletes the native object.
			ISearchParameterProxy result = (intPtr == IntPtr.Zero) ? null : new ISearchParameterProxy(intPtr, true);
			if (NativeMethods.PendingException.HasPendingException)
			{
				throw NativeMethods.PendingException.TakePendingException();
			}
			return result;
		}

		public virtual void search(SearchParameterVector parameter)
		{
			// The parameter vector is passed by its native handle only; this call does not change
			// the vector's managed ownership flag.
			NativeMethods.IBrasatecMultiTargetSearchProxy_search(this.swigCPtr, SearchParameterVector.GetHandle(parameter));
			if (NativeMethods.PendingException.HasPendingException)
			{
				throw NativeMethods.PendingException.TakePendingException();
			}
		}

		public virtual void cancelSearch()
		{
			NativeMethods.IBrasatecMultiTargetSearchProxy_cancelSearch(this.swigCPtr);
			if (NativeMethods.PendingException.HasPendingException)
			{
				throw NativeMethods.PendingException.TakePendingException();
			}
		}

		public static IBrasatecMultiTargetSearchProxy getBrasatecMultiTargetSearch(IBrasatecInterfaceProxy iObj)
		{
			// A zero pointer from the native lookup yields null.
			IntPtr intPtr = NativeMethods.IBrasatecMultiTargetSearchProxy_getBrasatecMultiTargetSearch(IBrasatecInterfaceProxy.getCPtr(iObj));
			// Passing false means disposing the returned wrapper leaves the native object alive.
			IBrasatecMultiTargetSearchProxy result = (intPtr == IntPtr.Zero) ? null : new IBrasatecMultiTargetSearchProxy(intPtr, false);
			if (NativeMethods.PendingException.HasPendingException)
			{
				throw NativeMethods.PendingException.TakePendingException();
			}
			return result;
		}
	}
}
