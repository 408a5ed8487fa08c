namespace Brimeto.Brasatec.DriverCommon.Interfaces.Joystick
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Brimeto.Brasatec.Interfaces.Joystick;
	using Brimeto.Brasatec.Interfaces;

	/// <summary>
	/// Base implementation of the '<see cref="Brimeto.Brasatec.Interfaces.Joystick.IBrasatecJoystick"/>' interface.
	/// provides the common implementation.
	/// </summary>
	public abstract class BrasatecJoystickBase : IBrasatecJoystick
	{
		/// <summary>
		/// Starts as Inactive; the constructor sets it without raising TurningStateChanged.
		/// </summary>
		private TurningState fTurningState;
		private EventHandler<TurningStateChangedEventArgs> fTurningStateChanged;

		#region IBrasatecJoystick Members

		/// <summary>
		/// Returns a collection of supported turn types.
		/// </summary>
		/// <returns>Collection of supported joystick turn types.</returns>
		public abstract IEnumerable<JoystickTurnType> ListSupportedTurnTypes();
		
		/// <summary>
		/// Creates the turn operation for the given turn type.
		/// </summary>
		/// <param name="turnType">The turn type.</param>
		/// <returns>Instance of the interface <see cref="IJoystickTurn"/>.</returns>
		public abstract IJoystickTurn CreateTurn(JoystickTurnType turnType);
		
		/// <summary>
		/// Starts the turning operation.
		/// </summary>
		/// <remarks>
		/// If the given parameters are valid then the joystick is active and an event is raised up.
		/// The operation shall be stopped with the use of <see cref="Brimeto.Brasatec.Interfaces.Joystick.IBrasatecJoystick.StopJoystick"/>.
		/// </remarks>
		/// <param name="turn">The instance  describing the control of the turning head.</param>
		public abstract void StartJoystick(IJoystickTurn turn);
		
		
		/// <summary>
		/// Stops the turning operation.
		/// </summary>
		public abstract void StopJoystick();
		
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="BrasatecJoystickBase"/> class.
		/// </summary>
		protected BrasatecJoystickBase()
		{
			this.fTurningState = TurningState.Inactive;
		}

		#region protected helpers

		/// <summary>
		/// Gets or sets the state of the turning.
		/// </summary>
		/// <value>
		/// The state of the turning.
		/// </value>
		public virtual TurningState TurningState
		{
			get
			{
				return this.fTurningState;
			}
			// The event is raised on every assignment, even when the new value equals the current
			// one.
			protected set
			{
				// The field is stored before the event fires, so handlers reading TurningState see
				// the new value.
				this.fTurningState = value;
				this.OnTurningStateChanged(this, new TurningStateChangedEventArgs(value));
			}
		}

		/// <summary>
		/// Raises the <see cref="TurningStateChanged"/> event.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="args">The arguments.</param>
		private void OnTurningStateChanged(object sender, TurningStateChangedEventArgs args)
		{
			// The field is read twice; a handler removed by another thread between the check and
			// the call can make the second read null.
			if (this.fTurningStateChanged != null)
			{
				this.fTurningStateChanged(sender, args);
			}
		}
		#endregion

		/// <summary>
		/// Occurs when the turning state has been changed.
		/// </summary>
		public virtual event EventHandler<TurningStateChangedEventArgs> TurningStateChanged
		{
			add
			{
				EventHandler<TurningStateChangedEventArgs> original;
				EventHandler<TurningStateChangedEventArgs> except = this.fTurningStateChanged;
				// Lock-free subscribe: retry until the combined delegate is stored over the exact
				// snapshot it was built from.
				do
				{
					original = except;
					EventHandler<TurningStateChangedEventArgs> modified = (EventHandler<TurningStateChangedEventArgs>)Delegate.Combine(original, value);
					except = System.Threading.Interlocked.CompareExchange(ref this.fTurningStateChanged, modified, original);
				} while (except != original);
			}
			remove
			{
				EventHandler<TurningStateChangedEventArgs> original;
				EventHandler<TurningStateChangedEventArgs> except = this.fTurningStateChanged;
				// Same compare-and-exchange retry as add, using Delegate.Remove.
				do
				{
					original = except;
					EventHandler<TurningStateChangedEventArgs> modified = (EventHandler<TurningStateChangedEventArgs>)Delegate.Remove(original, value);
					except = System.Threading.Interlocked.CompareExchange(ref this.fTurningStateChanged, modified, original);
				} while (except != original);
			}
		}

		#region IBrasatecJoystick Members

		/// <summary>
		/// Determines whether [is supported] [the specified type].
		/// </summary>
		/// <param name="type">The type.</param>
		/// <returns></returns>
		public virtual bool IsSupported(JoystickTurnType type)
		{
			// Calls the abstract list on every query; derived drivers decide whether that list is
			// cheap to build.
			return this.ListSupportedTurnTypes().Contains(type);
		}

		#endregion

		#region IBrasatecJoystick async.

		/// <summary>
		/// Begins the asynchronous operation of <see cref="StartJoystick" />
		/// </summary>
		/// <param name="turn"></param>
		/// <param name="callback"></param>
		/// <param name="state"></param>
		/// <returns></returns>
		public virtual IAsyncResult BeginStartJoystick(IJoystickTurn turn, AsyncCallback callback, Object state)
		{
			// StartJoystick runs through AsyncHelper; its exceptions are expected back from
			// EndStartJoystick.
			return AsyncHelper.BeginMethod<IJoystickTurn>(this.StartJoystick, turn, callback, state);
		}

		
		/// <summary>
		/// Begins the asynchronous operation of <see cref="StartJoystick" />
		/// </summary>
		/// <param name="turn"></param>
		/// <param name="callback"></param>
		/// <returns></returns>
		public virtual IAsyncResult BeginStartJoystick(IJoystickTurn turn, AsyncCallback callback)
		{
			return this.BeginStartJoystick(turn, callback, null);
		}

		/// <summary>
		/// Ends the asynchronous operation of <see cref="StartJoystick" />
		/// </summary>
		/// <param name="asyncResult"></param>
		public virtual void EndStartJoystick(IAsyncResult asyncResult)
		{
			 AsyncHelper.EndMethod(asyncResult);
		}

		/// <summary>
		/// Begins the asynchronous operation of <see cref="StopJoystick" />
		/// </summary>
		/// <param name="callback"></param>
		/// <param name="state"></param>
		/// <returns></returns>
		public virtual IAsyncResult BeginStopJoystick(AsyncCallback callback, Object state)
		{
			return AsyncHelper.BeginMethod(this.StopJoystick, callback, state);
		}


		/// <summary>
		/// Begins the asynchronous operation of <see cref="StopJoystick" />
		/// </summary>
		/// <param name="callback"></param>
		/// <returns></returns>
		public virtual IAsyncResult BeginStopJoystick(AsyncCallback callback)
		{
			return this.BeginStopJoystick(callback, null);
		}


		/// <summary>
		/// Ends the asynchronous operation of <see cref="StopJoystick" />
		/// </summary>
		/// <param name="asyncResult"></param>
		public virtual void EndStopJoystick(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}
		#endregion

		/// <summary>
		/// Gets the type of the interface represented by this instance.
		/// </summary>
		/// <value>
		/// The type of the interface.
		/// </value>
		public Brasatec.InterfaceType InterfaceType
		{
			get { return Brasatec.Interfaces.InterfaceType.Joystick; }
		}
	}
}
