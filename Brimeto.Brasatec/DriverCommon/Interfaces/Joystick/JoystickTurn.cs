namespace Brimeto.Brasatec.DriverCommon.Interfaces.Joystick
{
	using System;

	using Brimeto.Brasatec.Interfaces.Joystick;
	
	/// <summary>
	/// Represents a rotation turning plan.
	/// </summary>
	public class JoystickTurn : IJoystickTurn
	{
		/// <summary>
		/// The type is fixed at construction; the private setter keeps it read-only to callers.
		/// </summary>
		private JoystickTurnType fType;

		/// <summary>
		/// Initializes a new instance of the <see cref="JoystickTurn"/> class.
		/// </summary>
		/// <param name="type">The type of the turn.</param>
		public JoystickTurn(JoystickTurnType type)
		{
			this.Type = type;
		}

		/// <summary>
		/// Gets the type of the joystick.
		/// </summary>
		/// <value>
		/// The type of the turn.
		/// </value>
		public JoystickTurnType Type
		{
			get
			{
				return this.fType;
			}
			private set
			{
				this.fType = value;
			}
		}
	}


	/// <summary>
	/// Defines the real-time control of the heading into a fixed direction
	/// </summary>
	public class JoystickTurnPresetDirection : IJoystickTurnPresetDirection
	{
		private double fSpeed;
		private DirectionPreset fPreset;
		private double fMaximumSpeed;


		/// <summary>
		/// Initializes a new instance of the <see cref="JoystickTurnPresetDirection" /> class.
		/// </summary>
		/// <param name="maximumSpeed">The maximum speed in radiant/second.</param>
		public JoystickTurnPresetDirection(double maximumSpeed)
		{
			
			// The maximum is not checked here; a negative maximum makes every Speed value fail,
			// because Speed must be both at least zero and at most the maximum.
			this.MaximumSpeed = maximumSpeed;
		}

		/// <summary>
		/// Gets the turn type.
		/// </summary>
		/// <value>
		/// The type.
		/// </value>
		public JoystickTurnType Type
		{
			get
			{
				return JoystickTurnType.PresetDirection;
			}
		}

		/// <summary>
		/// Gets or sets the preset of the direction.
		/// </summary>
		/// <value>
		/// The preset value.
		/// </value>
		public virtual DirectionPreset Preset
		{
			get
			{
				return this.fPreset;
			}
			set
			{
				this.fPreset = value;
			}
		}

		/// <summary>
		/// Turning speed in radiant/second.
		/// </summary>
		/// <value>
		/// The speed.
		/// </value>
		public virtual double Speed
		{
			get
			{
				return this.fSpeed;
			}
			// Valid range is 0 to MaximumSpeed inclusive; with a maximum of 1.5, a value of 1.5 is
			// accepted and 1.5001 throws.
			set
			{
				// A NaN value passes both checks, since every comparison with NaN is false, and is
				// stored.
				if (value > this.MaximumSpeed)
					throw new ArgumentOutOfRangeException("Speed", string.Format("Speed must not be greater than maximum speed: {0:0.000} Radiant/s.", this.MaximumSpeed));

				// A preset direction is turned only at a non-negative speed; the direction comes
				// from Preset, not from the sign.
				if (value < 0)
					throw new ArgumentOutOfRangeException("Speed", string.Format("Speed must be greater than minimum speed: {0:0.000} Radiant/s.", 0d));


				// The speed starts at zero until it is set, because the constructor only stores
				// the maximum.
				this.fSpeed = value;
			}
		}
		
		/// <summary>
		/// Gets the maximum speed in radiant/second.
		/// </summary>
		/// <value>
		/// The maximum speed.
		/// </value>
		public double MaximumSpeed
		{
			get
			{
				return this.fMaximumSpeed;
			}
			private set
			{
				this.fMaximumSpeed = value;
			}
		}
	}

	/// <summary>
	/// Defines the real-time variable control of the heading
	/// </summary>
	public class JoystickTurnVariableDirection : IJoystickTurnVariableDirection
	{
		private double fVerticalSpeed;
		private double fHorizontalSpeed;
		private double fMaximumSpeed;

		/// <summary>
		/// Initializes a new instance of the <see cref="JoystickTurnVariableDirection" /> class.
		/// </summary>
		/// <param name="maximumSpeed">The maximum speed in radiant/second.</param>
		public JoystickTurnVariableDirection(double maximumSpeed)
		{
			
			this.MaximumSpeed = maximumSpeed;
		}

		#region IJoystickTurn Member

		/// <summary>
		/// Gets the turn type.
		/// </summary>
		/// <value>
		/// The type.
		/// </value>
		public JoystickTurnType Type
		{
			get
			{
				return JoystickTurnType.VariableDirection;
			}
		}

		#endregion

		#region IJoystickTurnVariableDirection Member

		/// <summary>
		/// Horizontal turning speed in radiant/second.
		/// </summary>
		/// <remarks>
		/// Moving to the right is positive value, moving to the left is negative value.
		/// </remarks>
		/// <value>
		/// The speed.
		/// </value>
		public virtual double HorizontalSpeed
		{
			get
			{
				return this.fHorizontalSpeed;
			}
			// Range is symmetric, from -MaximumSpeed to +MaximumSpeed inclusive; with a maximum of
			// 2.0, -2.0 and 2.0 are accepted and -2.1 throws.
			set
			{

				if (value > this.MaximumSpeed)
					throw new ArgumentOutOfRangeException("HorizontalSpeed", string.Format("HorizontalSpeed must not be greater than maximum speed: {0:0.000} Radiant/s.", this.MaximumSpeed));

				// The sign carries the direction here, so negatives are allowed down to the
				// mirrored maximum.
				if (value < -this.MaximumSpeed)
					throw new ArgumentOutOfRangeException("HorizontalSpeed", string.Format("HorizontalSpeed must be greater than minimum speed: {0:0.000} Radiant/s.", -this.MaximumSpeed));

				this.fHorizontalSpeed = value;

			}
		}

		/// <summary>
		/// Vertical turning speed in radiant/second.
		/// </summary>
		/// <remarks>
		/// Moving up is positive value, moving down is negative value.
		/// </remarks>
		/// <value>
		/// The speed.
		/// </value>
		public virtual double VerticalSpeed
		{
			get
			{
				return this.fVerticalSpeed;
			}
			// Same symmetric range as HorizontalSpeed; both axes share the single MaximumSpeed
			// limit.
			set
			{

				if (value > this.MaximumSpeed)
					throw new ArgumentOutOfRangeException("VerticalSpeed", string.Format("VerticalSpeed must not be greater than maximum speed: {0:0.000} Radiant/s.", this.MaximumSpeed));

				if (value < -this.MaximumSpeed)
					throw new ArgumentOutOfRangeException("VerticalSpeed", string.Format("VerticalSpeed must be greater than minimum speed: {0:0.000} Radiant/s.", -this.MaximumSpeed));

				this.fVerticalSpeed = value;

			}
		}

		/// <summary>
		/// Gets the maximum speed in radiant/second.
		/// </summary>
		/// <value>
		/// The maximum speed.
		/// </value>
		public double MaximumSpeed
		{
			get
			{
				return this.fMaximumSpeed;
			}
			private set
			{
				this.fMaximumSpeed = value;
			}
		}

		#endregion
	}
}
