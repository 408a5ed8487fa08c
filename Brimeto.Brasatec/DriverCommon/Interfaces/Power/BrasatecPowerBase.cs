namespace Brimeto.Brasatec.DriverCommon.Interfaces.Power
{
	using System;
	using System.Collections.Generic;

	using Brimeto.Brasatec.Interfaces.Power;

	/// <summary>
	/// Base class implementing the interface '<see cref="IBrasatecPower"/>'
	/// </summary>
	public abstract class BrasatecPowerBase : IBrasatecPower
	{
		/// <summary>
		/// Backing delegate for the event; the custom add and remove accessors swap it with
		/// compare-and-exchange instead of a lock.
		/// </summary>
		private EventHandler<PowerSourceEventArgs> _CurrentPowerSourceChanged;
		/// <summary>
		/// Only derived drivers assign this, through the protected setter; the setter raises no
		/// event, so the derived code must call OnCurrentPowerSourceChanged itself.
		/// </summary>
		private IPowerSource _CurrentPowerSource;

		/// <summary>
		/// gets the list of '<see cref="IPowerSource"/>' availabe considering the '<typeparamref name="TPowerSource"/>' parameter.
		/// </summary>
		/// <typeparam name="TPowerSource">The specialization of power sources that should be provided.</typeparam>
		/// <returns></returns>
		public abstract IEnumerable<TPowerSource> GetPowerSources<TPowerSource>() where TPowerSource : class, IPowerSource;

		/// <summary>
		/// Gets the current power source.
		/// </summary>
		/// <value>
		/// The current power source.
		/// </value>
		public virtual IPowerSource CurrentPowerSource
		{
			get
			{
				return this._CurrentPowerSource;
			}
			protected set
			{
				this._CurrentPowerSource = value;
			}
		}

		/// <summary>
		/// Occurs when the current power source has been changed.
		/// </summary>
		public virtual event EventHandler<PowerSourceEventArgs> CurrentPowerSourceChanged
		{
			add
			{
				EventHandler<PowerSourceEventArgs> original;
				EventHandler<PowerSourceEventArgs> except = this._CurrentPowerSourceChanged;

				// Lock-free subscribe: build the combined list from the snapshot and publish it
				// only if no other thread replaced the field meanwhile, otherwise retry with the
				// newer list.
				do
				{
					original = except;
					EventHandler<PowerSourceEventArgs> modified = (EventHandler<PowerSourceEventArgs>)Delegate.Combine(original, value);
					// CompareExchange returns the value it found; a mismatch with the snapshot
					// means another add or remove won the race.
					except = System.Threading.Interlocked.CompareExchange(ref this._CurrentPowerSourceChanged, modified, original);

				} while (except != original);
			}
			remove
			{
				EventHandler<PowerSourceEventArgs> original;
				EventHandler<PowerSourceEventArgs> except = this._CurrentPowerSourceChanged;

				// Same retry loop as add; removing a handler that is not subscribed leaves the
				// list unchanged and the loop still ends after one pass.
				do
				{
					original = except;
					EventHandler<PowerSourceEventArgs> modified = (EventHandler<PowerSourceEventArgs>)Delegate.Remove(original, value);
					except = System.Threading.Interlocked.CompareExchange(ref this._CurrentPowerSourceChanged, modified, original);

				} while (except != original);
			}
		}

		/// <summary>
		/// Begins the asynchronous operation of '<see cref="GetPowerSources{TPowerSource}" />'
		/// </summary>
		/// <typeparam name="TPowerSource"></typeparam>
		/// <param name="callback"></param>
		/// <param name="state"></param>
		/// <returns></returns>
		public virtual IAsyncResult BeginGetPowerSources<TPowerSource>(AsyncCallback callback, Object state) where TPowerSource : class, IPowerSource
		{
			// GetPowerSources runs through AsyncHelper; a failure inside it is expected to surface
			// from EndGetPowerSources, not from this call.
			return AsyncHelper.BeginMethod<IEnumerable<TPowerSource>>(this.GetPowerSources<TPowerSource>, callback, state);
		}

		/// <summary>
		/// Begins the asynchronous operation of '<see cref="GetPowerSources{TPowerSource}" />'
		/// </summary>
		/// <typeparam name="TPowerSource"></typeparam>
		/// <param name="callback"></param>
		/// <returns></returns>
		public virtual IAsyncResult BeginGetPowerSources<TPowerSource>(AsyncCallback callback) where TPowerSource : class, IPowerSource
		{
			return this.BeginGetPowerSources<TPowerSource>(callback, null);
		}

		/// <summary>
		/// Ends the asynchronous operation of '<see cref="GetPowerSources{TPowerSource}" />'
		/// </summary>
		/// <typeparam name="TPowerSource">The specialization of power sources that should be provided.</typeparam>
		/// <param name="asyncResult">The async result.</param>
		/// <returns></returns>
		public virtual IEnumerable<TPowerSource> EndGetPowerSources<TPowerSource>(IAsyncResult asyncResult) where TPowerSource : class, IPowerSource
		{
			return AsyncHelper.EndMethod<IEnumerable<TPowerSource>>(asyncResult);
		}

		/// <summary>
		/// Raises the <see cref="CurrentPowerSourceChanged" /> event.
		/// </summary>
		/// <param name="sensor">The reference to the associated sensor object.</param>
		/// <param name="e">The instance containing the event data.</param>
		protected virtual void OnCurrentPowerSourceChanged(Brasatec.ISensor sensor, PowerSourceEventArgs e)
		{
			// The field is read twice, so a handler removed by another thread between the check
			// and the call can still make the invocation see null; copying to a local first would
			// read it once.
			if ( this._CurrentPowerSourceChanged != null)
			{
				// The sensor argument is passed as the event sender, not this instance.
				this._CurrentPowerSourceChanged(sensor, e);
			}
		}

		/// <summary>
		/// Gets the type of the interface represented by this instance.
		/// </summary>
		/// <value>
		/// The type of the interface.
		/// </value>
		public Brasatec.InterfaceType InterfaceType
		{
			get { return Brasatec.Interfaces.InterfaceType.Power; }
		}
	}
}
