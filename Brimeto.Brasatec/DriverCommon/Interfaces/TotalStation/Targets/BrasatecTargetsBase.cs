/*
 * Abstract base for a total station's target interface. A derived class lists the supported target
 * types, creates targets and implements the synchronous get and set. The base turns those into
 * Begin/End pairs through AsyncHelper. It also keeps the TargetChanged subscriber list with
 * lock-free add and remove. OnTargetChanged is protected and this class never calls it, so raising
 * the event is left to derived classes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
	public abstract class BrasatecTargetsBase : IBrasatecTargets
	{
		private EventHandler<TargetChangedEventArgs> m_TargetChanged;

		public InterfaceType InterfaceType => InterfaceTypeTotalStation.Target;

		public virtual event EventHandler<TargetChangedEventArgs> TargetChanged
		{
			add
			{
				// Lock-free subscribe: the code builds a combined delegate from a snapshot of the
				// field. CompareExchange stores it only if the field still holds that snapshot;
				// otherwise the loop retries with the value another thread stored.
				EventHandler<TargetChangedEventArgs> eventHandler = null;
				EventHandler<TargetChangedEventArgs> targetChanged = m_TargetChanged;
				do
				{
					eventHandler = targetChanged;
					// Delegate.Combine returns a new delegate and leaves the snapshot unchanged,
					// so a retry starts from fresh data.
					EventHandler<TargetChangedEventArgs> value2 = (EventHandler<TargetChangedEventArgs>)Delegate.Combine(eventHandler, value);
					targetChanged = Interlocked.CompareExchange(ref m_TargetChanged, value2, eventHandler);
				}
				while ((object)targetChanged != eventHandler);
			}
			remove
			{
				EventHandler<TargetChangedEventArgs> eventHandler = null;
				EventHandler<TargetChangedEventArgs> targetChanged = m_TargetChanged;
				do
				{
					eventHandler = targetChanged;
					// Delegate.Remove drops the last matching occurrence of value. It returns the
					// list unchanged if value is absent and returns null once the last handler is
					// removed.
					EventHandler<TargetChangedEventArgs> value2 = (EventHandler<TargetChangedEventArgs>)Delegate.Remove(eventHandler, value);
					targetChanged = Interlocked.CompareExchange(ref m_TargetChanged, value2, eventHandler);
				}
				while ((object)targetChanged != eventHandler);
			}
		}

		public abstract IEnumerable<TargetType> ListSupportedTargetTypes();

		/// <summary>
		/// Recomputes ListSupportedTargetTypes on each call and searches it linearly.
		/// </summary>
		public virtual bool IsSupported(TargetType type)
		{
			return ListSupportedTargetTypes().Contains(type);
		}

		public abstract ITarget GetTarget();

		public virtual IAsyncResult BeginGetTarget(AsyncCallback callback, object state)
		{
			return AsyncHelper.BeginMethod<ITarget>(GetTarget, callback, state);
		}

		public virtual IAsyncResult BeginGetTarget(AsyncCallback callback)
		{
			return BeginGetTarget(callback, null);
		}

		public virtual ITarget EndGetTarget(IAsyncResult asyncResult)
		{
			return AsyncHelper.EndMethod<ITarget>(asyncResult);
		}

		public abstract void SetTarget(ITarget target);

		public virtual IAsyncResult BeginSetTarget(ITarget target, AsyncCallback callback, object state)
		{
			// The cast picks the one-argument action overload of BeginMethod. EndSetTarget
			// completes the call.
			return AsyncHelper.BeginMethod((Action<ITarget>)SetTarget, target, callback, state);
		}

		public virtual IAsyncResult BeginSetTarget(ITarget target, AsyncCallback callback)
		{
			return BeginSetTarget(target, callback, null);
		}

		public virtual void EndSetTarget(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}

		public abstract ITarget CreateTarget(TargetType targetType);

		protected virtual void OnTargetChanged(ITarget newTarget)
		{
			// The event args are built even when there are no subscribers.
			TargetChangedEventArgs targetChangedEventArgs = new TargetChangedEventArgs(newTarget);
			// The handler is copied into a local, so an unsubscribe on another thread between the
			// null check and the call cannot cause a null invocation.
			EventHandler<TargetChangedEventArgs> targetChanged = m_TargetChanged;
			if (targetChanged != null)
			{
				targetChanged(this, targetChangedEventArgs);
			}
		}
	}
}
