/*
 * Mock servo that accepts only angle parameters: TurnTo marks the state Started, waits, checks a
 * flag set by CancelTurnTo, hands the angles to the shared simulator and waits again before
 * marking the state Stopped. The sensor's error check runs before any movement, and the listings
 * advertise only the angle parameter type and no turn-to features.
 */
namespace Brimeto.Brasatec.Driver.MockBase.Features
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Brimeto.Brasatec.DriverCommon.Interfaces.Servo;
    using Brimeto.Brasatec.Interfaces.Servo;

    public class BrasatecServo : BrasatecServoBase
    {
        private readonly MockSensorBase sensor;

        /// <summary>
        /// Set by CancelTurnTo and cleared at the start of every TurnTo, so a cancel issued before
        /// a move begins is discarded.
        /// </summary>
        private bool cancelTurnTo;

        public BrasatecServo(MockSensorBase sensor)
        {
            this.sensor = sensor;
        }

        public override ITurnToFeature CreateTurnToFeature(TurnToFeatureType turnToFeatureType)
        {
            // No turn-to feature type is supported, matching the empty list from
            // ListSupportedTurnToFeatureTypes.
            throw new ArgumentException("Turn to feature type is not supported.", "Turn to feature type");
        }

        public override void TurnTo(ITurnToParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException("Parameter");
            }

            TurnTo(new TurnToSettings(parameter));
        }

        public override void TurnTo(TurnToSettings turnToSettings)
        {
            this.cancelTurnTo = false;
            if (turnToSettings == null)
            {
                throw new ArgumentNullException("Turn to settings.");
            }

            // Runs before the try block, so if it throws, TurnToState is left as it was.
            this.sensor.ThrowSensorErrors();

            try
            {
                this.TurnToState = TurnToState.Started;

                MockSimulatorBase.WaitTimeOut(500);

                // The flag is read once, after the first wait; a CancelTurnTo arriving within
                // those 500 ms aborts the move before the simulator is touched, while a later one
                // does not affect this call.
                if (this.cancelTurnTo)
                {
                    throw new OperationCanceledException("Operation has been canceled.");
                }

                ITurnToParameterAngle parameterAngle = turnToSettings.Parameter as ITurnToParameterAngle;

                if (parameterAngle != null)
                {
                    this.sensor.Simulator.TurnTo(parameterAngle.Angles);
                }
                else
                {
                    throw new ArgumentException("Unsupported ITurnToParameter.", "Turn to settings");
                }

                MockSimulatorBase.WaitTimeOut(200);
            }
            finally
            {
                // Runs on success, cancel, unsupported parameter or simulator failure alike, so
                // the state does not stay Started.
                this.TurnToState = TurnToState.Stopped;
            }
        }

        public override void CancelTurnTo()
        {
            this.sensor.ThrowSensorErrors(true);

            this.cancelTurnTo = true;
        }

        public override IEnumerable<TurnToParameterType> ListSupportedTurnToParameterTypes()
        {
            yield return TurnToParameterType.TurnToParameterAngle;
        }

        public override IEnumerable<TurnToFeatureType> ListSupportedTurnToFeatureTypes(
            TurnToParameterType turnToParameterType)
        {
            return Enumerable.Empty<TurnToFeatureType>();
        }

        public override ITurnToParameter CreateTurnToParameter(TurnToParameterType turnToParameterType)
        {
            // Only the angle type listed by ListSupportedTurnToParameterTypes can be created.
            if (turnToParameterType != TurnToParameterType.TurnToParameterAngle)
            {
                throw new ArgumentException(
                    "Unsupported turn to parameter.",
                    "turn to parameter type");
            }

            return new global::Brimeto.Brasatec.DriverCommon.Interfaces.Servo.TurnToParameterAngle(
                0.0,
                System.Math.PI,
                System.Math.PI,
                2 * System.Math.PI);
        }
    }
}
