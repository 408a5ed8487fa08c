using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon.Interfaces.Joystick;
using Brimeto.Brasatec.Interfaces.Joystick;

namespace Brimeto.Brasatec.Driver.MockBase.Features
{
    /// <summary>
    /// A Joystick implementation that uses the emulator driver simulator for simulating the joystick features.
    /// </summary>
    public class BrasatecJoystick : BrasatecJoystickBase
    {
        private readonly MockSensorBase _sensor;

        /// <summary>
        /// Create a new BrasatecJoystick instance.
        /// </summary>
        /// <param name="sensor">sensor which uses this intstance.</param>
        public BrasatecJoystick(MockSensorBase sensor)
        {
            _sensor = sensor;
        }

        /// <summary>
        /// List the supported turn types.
        /// </summary>
        /// <returns>The supported turn types. JoystickTurnType.PresetDirection, JoystickTurnType.VariableDirection are supported.</returns>
        public override IEnumerable<JoystickTurnType> ListSupportedTurnTypes()
        {
            yield return JoystickTurnType.PresetDirection;
            yield return JoystickTurnType.VariableDirection;
        }

        /// <summary>
        /// Create a joystick turn parameter object for the given JoystickTurnType.
        /// </summary>
        /// <param name="turnType">The joystick turn type.</param>
        /// <returns>If JoystickTurnType.PresetDirection or VariableDirection,
        /// and they are treated as fictitious joystick turn parameter object.</returns>
        public override IJoystickTurn CreateTurn(JoystickTurnType turnType)
        {
            // IsSupported presumably checks against ListSupportedTurnTypes, so both supported
            // types reach the switch below; the final throw only fires if the two lists drift
            // apart.
            if (!IsSupported(turnType))
            {
                throw new ArgumentException(
                    "Unsupported turn type. Use ListSupportedTurnTypes() to get supported types.", "Turn type");
            }

            switch (turnType)
            {
                case JoystickTurnType.VariableDirection:
                    // Both turn objects start at full speed 1.0; callers adjust the returned
                    // object before passing it to StartJoystick.
                    return new JoystickTurnVariableDirection(1.0);
                case JoystickTurnType.PresetDirection:
                    return new JoystickTurnPresetDirection(1.0);
            }

            throw new ArgumentOutOfRangeException(turnType.ToString());
        }

        /// <summary>
        /// Start the joystick feature.
        /// </summary>
        /// <param name="turn">Joystick turn value.</param>
        public override void StartJoystick(IJoystickTurn turn)
        {
            if (turn == null)
            {
                throw new ArgumentNullException("turn");
            }

            if (!IsSupported(turn.Type))
            {
                throw new ArgumentException("Given joystick turn is not supported.", "turn");
            }

            // Sensor errors are raised before TurningState changes, so a failing sensor leaves the
            // state as it was.
            _sensor.ThrowSensorErrors();
            try
            {
                // StartingUp is set before the simulator call so observers see the transition; any
                // exception rolls the state back to Stopped and is rethrown unchanged.
                TurningState = TurningState.StartingUp;
                StartSimulatorJoystick(turn);
            }
            catch
            {
                TurningState = TurningState.Stopped;
                throw;
            }
            // Turning is only reached when the simulator accepted the turn without throwing.
            TurningState = TurningState.Turning;
        }

        /// <summary>
        /// Stop the joystick feature if it is working.
        /// </summary>
        public override void StopJoystick()
        {
            _sensor.ThrowSensorErrors();
            try
            {
                // On failure the state returns to Turning, on the assumption the simulator is
                // still moving.
                TurningState = TurningState.ShuttingDown;
                _sensor.Simulator.StopJoystick();
                TurningState = TurningState.Stopped;
            }
            catch
            {
                TurningState = TurningState.Turning;
                throw;
            }
        }

        private void StartSimulatorJoystick(IJoystickTurn turn)
        {
            switch (turn.Type)
            {
                case JoystickTurnType.VariableDirection:
                    {
                        // The cast relies on Type matching the concrete interface; a turn object
                        // whose Type disagrees with its interface throws InvalidCastException,
                        // which StartJoystick turns into a Stopped state.
                        var t = (IJoystickTurnVariableDirection)turn;
                        _sensor.Simulator.StartJoystick(t.HorizontalSpeed, t.VerticalSpeed);
                        break;
                    }
                case JoystickTurnType.PresetDirection:
                    {
                        var t = (IJoystickTurnPresetDirection)turn;
                        // Preset speed is scaled to a whole-number percentage and truncated, e.g.
                        // 0.456 becomes 45 and 1.0 becomes 100.
                        _sensor.Simulator.StartJoystick(t.Preset, (int)(t.Speed * 100.0));
                        break;
                    }
            }
        }
    }
}
