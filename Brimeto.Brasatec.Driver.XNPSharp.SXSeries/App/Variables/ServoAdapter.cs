/*
 * Exposes servo turn-to operations for an XnpCameraSensor. Both TurnTo overloads check their input
 * and pass the parameter to ExecuteTurnTo. ExecuteTurnTo picks the instrument call from the
 * parameter type and wraps it in a CommandBegin/CommandEnd pair, setting TurnToState to Started
 * and then Finished. Parameters are built by CreateTurnToParameter from the instrument's current
 * values. No turn-to features are offered.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon.Interfaces.Servo;
using Brimeto.Brasatec.Interfaces.Servo;

namespace App.Variables
{
	internal class ServoAdapter : BrasatecServoBase
	{
		/// <summary>
		/// Supplies the Instrument and the command bracketing that every operation here relies on.
		/// </summary>
		private readonly XnpCameraSensor sensor;
		public ServoAdapter(XnpCameraSensor sensor)
		{
			this.sensor = sensor;
		}
		/// <summary>
		/// Always throws, which matches ListSupportedTurnToFeatureTypes yielding nothing for any
		/// parameter type.
		/// </summary>
		public override ITurnToFeature CreateTurnToFeature(TurnToFeatureType turnToFeatureType)
		{
			throw new ArgumentException("CreateTurnToFeature is not supported.", "turnToFeatureType");
		}
		public override void TurnTo(ITurnToParameter parameter)
		{
			if (parameter == null)
			{
				throw new ArgumentNullException("parameter");
			}
			this.ExecuteTurnTo(parameter);
		}
		internal void SetTurnToState(TurnToState state)
		{
			base.TurnToState = state;
		}
		public override void TurnTo(TurnToSettings turnToSettings)
		{
			if (turnToSettings == null)
			{
				throw new ArgumentNullException("turnToSettings");
			}
			ITurnToParameter parameter = turnToSettings.Parameter;
			// A settings object whose Parameter is null is rejected with ArgumentException, not
			// ArgumentNullException.
			if (parameter != null)
			{
				this.ExecuteTurnTo(parameter);
				return;
			}
			throw new ArgumentException("Unsupported ITurnToParameter.", "turnToSettings");
		}
		public override void CancelTurnTo()
		{
			// Cancel goes to the instrument right after the connection check, without the
			// CommandBegin/CommandEnd bracket that the turn itself uses.
			this.sensor.CheckConnected();
			this.sensor.Instrument.Cancel();
		}
		private void ExecuteTurnTo(ITurnToParameter parameter)
		{
			this.sensor.CommandBegin("TurnTo");
			try
			{
				// The state is set only after CommandBegin, so if CommandBegin throws, the state
				// is unchanged and CommandEnd is not called.
				base.TurnToState = TurnToState.Started;
				TurnToParameterType turnToParameterType = parameter.Type;
				// Each cast relies on the declared Type matching the parameter's concrete
				// interface. Angle sends the full direction, while the other two move a single
				// axis.
				if (turnToParameterType == TurnToParameterType.Angle)
				{
					this.sensor.Instrument.SetDirection(((ITurnToParameterAngle)parameter).Angles);
				}
				else if (turnToParameterType == TurnToParameterType.HorizontalAngle)
				{
					this.sensor.Instrument.SetHorizontalAngle(((ITurnToParameterHorizontalAngle)parameter).HorizontalAngle);
				}
				else if (turnToParameterType == TurnToParameterType.VerticalAngle)
				{
					this.sensor.Instrument.SetVerticalAngle(((ITurnToParameterVerticalAngle)parameter).VerticalAngle);
				}
				else
				{
					throw new ArgumentException("Unsupported ITurnToParameter.", "parameter");
				}
			}
			finally
			{
				// This runs on success and on failure, so an unsupported type or an instrument
				// error still leaves the state Finished and the command closed before the
				// exception propagates.
				base.TurnToState = TurnToState.Finished;
				this.sensor.CommandEnd();
			}
		}
		public override IEnumerable<TurnToParameterType> ListSupportedTurnToParameterTypes()
		{
			yield return TurnToParameterType.Angle;
			yield return TurnToParameterType.HorizontalAngle;
			yield return TurnToParameterType.VerticalAngle;
			yield break;
		}
		public override IEnumerable<TurnToFeatureType> ListSupportedTurnToFeatureTypes(TurnToParameterType turnToParameterType)
		{
			yield break;
		}
		public override ITurnToParameter CreateTurnToParameter(TurnToParameterType turnToParameterType)
		{
			if (turnToParameterType == TurnToParameterType.Angle)
			{
				// The instrument values are captured when the parameter is created, not when the
				// turn runs. The horizontal-angle parameter takes none of them.
				return new TurnToParameterAngle(this.sensor.Instrument.CollimationHorizontal, this.sensor.Instrument.HeightOffset, this.sensor.Instrument.SpanValue, this.sensor.Instrument.CollimationVertical);
			}
			if (turnToParameterType == TurnToParameterType.HorizontalAngle)
			{
				return new TurnToParameterHorizontalAngle();
			}
			if (turnToParameterType == TurnToParameterType.VerticalAngle)
			{
				return new TurnToParameterVerticalAngle(this.sensor.Instrument.CollimationHorizontal, this.sensor.Instrument.HeightOffset, this.sensor.Instrument.SpanValue, this.sensor.Instrument.CollimationVertical);
			}
			throw new ArgumentException("Unknown parameter type.", "turnToParameterType");
		}
	}
}
