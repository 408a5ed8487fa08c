/*
 * Drives a camera sensor's instrument from joystick input. It builds preset-direction or
 * variable-direction turns, turns a turn into horizontal and vertical speeds, and starts or stops
 * the instrument's motion. Each start or stop call opens a command on the sensor with CommandBegin
 * and closes it with CommandEnd in a finally block. The inherited TurningState moves through
 * StartingUp, Turning, ShuttingDown and Stopped, and the catch blocks set it back to a defined
 * value before rethrowing.
 */
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon.Interfaces.Joystick;
using Brimeto.Brasatec.Interfaces.Joystick;
using System;
using System.Collections.Generic;
namespace App.Variables
{
    internal class JoystickDriver : BrasatecJoystickBase
    {
        /// <summary>
        /// Set once in the constructor and shared by every method. It supplies the instrument that
        /// moves, its Offset and IsOnAxis values, and the command bracket.
        /// </summary>
        private readonly XnpCameraSensor sensor;
        public JoystickDriver ( XnpCameraSensor cameraSensor )
        {
            sensor = cameraSensor;
        }
        public override IEnumerable <JoystickTurnType> ListSupportedTurnTypes ( )
        {
            yield return JoystickTurnType . PresetDirection;
            yield return JoystickTurnType . VariableDirection;
        }
        public override IJoystickTurn CreateTurn ( JoystickTurnType turnType )
        {
            if ( ! IsSupported ( turnType ) ) throw new ArgumentException ( "Unsupported turn type. Use ListAllTurnTypes() to get supported types." , "turnType" ) ;
            if ( turnType == JoystickTurnType . VariableDirection ) return new JoystickTurnVariableDirection ( sensor . Instrument . Offset ) ;
            if ( turnType == JoystickTurnType . PresetDirection ) return new JoystickTurnPresetDirection ( sensor . Instrument . Offset ) ;
            throw new ArgumentOutOfRangeException ( turnType . ToString ( ) ) ;
        }
        /// <summary>
        /// A null or unsupported turn throws before CommandBegin, so no command is opened for it.
        /// Both speeds reach the instrument in a single Turn call, and Turning is set only after
        /// that call returns.
        /// </summary>
        public override void StartJoystick ( IJoystickTurn turn )
        {
            if ( turn == null ) throw new ArgumentNullException ( "turn" ) ;
            if ( ! IsSupported ( turn . Type ) ) throw new ArgumentException ( "Unsupported turn parameter" , "turn" ) ;
            sensor . CommandBegin ( "StartJoystick" ) ;
            var horizontalSpeed = 0.0 ;
            var verticalSpeed = 0.0 ;
            try
            {
                // StartingUp is set before the speeds are computed, so a failure in either step goes
                // through one of the catches and leaves a defined state.
                TurningState = TurningState . StartingUp ;
                this . ComputeSpeeds ( turn , out horizontalSpeed , out verticalSpeed ) ;
                sensor . Instrument . Turn ( horizontalSpeed , verticalSpeed ) ;
                TurningState = TurningState . Turning ;
            }
            catch ( NotConnectedException )
            {
                TurningState = TurningState . Stopped ;
                throw ;
            }
            catch ( Exception )
            {
                TurningState = TurningState . Stopped ;
                throw ;
            }
            finally
            {
                // Runs on success and on failure, closing the command that CommandBegin opened.
                sensor . CommandEnd ( ) ;
            }
        }
        /// <summary>
        /// Lets other code in the assembly change the state without sending any command to the
        /// instrument.
        /// </summary>
        internal void SetTurningState ( TurningState state )
        {
            TurningState = state ;
        }
        public override void StopJoystick ( )
        {
            // This check runs before CommandBegin. A failure here leaves the state unchanged and
            // opens no command.
            sensor . CheckConnected ( ) ;
            sensor . CommandBegin ( "StopJoystick" ) ;
            try
            {
                // This is read before ShuttingDown overwrites the state. Any state other than
                // Stopped, including StartingUp or ShuttingDown, takes the first branch.
                bool isRunning = TurningState != TurningState . Stopped ;
                TurningState = TurningState . ShuttingDown ;
                if ( isRunning )
                {
                    // Halt is used when the state was anything other than Stopped, and Cancel when
                    // it was already Stopped.
                    sensor . Instrument . Halt ( ) ;
                }
                else
                {
                    sensor . Instrument . Cancel ( ) ;
                }
                TurningState = TurningState . Stopped ;
            }
            catch ( NotConnectedException )
            {
                TurningState = TurningState . Stopped ;
                throw ;
            }
            catch ( Exception )
            {
                // Any failure other than a lost connection sets Turning, so the instrument is
                // treated as still moving. This happens even if the state was Stopped before the
                // call.
                TurningState = TurningState . Turning ;
                throw ;
            }
            finally
            {
                sensor . CommandEnd ( ) ;
            }
        }
        /// <summary>
        /// The switch on Type chooses how the speeds are built. Any type other than the two handled
        /// cases gives zero speed on both axes.
        /// </summary>
        private void ComputeSpeeds ( IJoystickTurn turn , out double horizontalSpeed , out double verticalSpeed )
        {
            switch ( turn . Type )
            {
                case JoystickTurnType . VariableDirection :
                    // The cast relies on Type matching the interface the turn implements. A turn
                    // that reports VariableDirection without implementing it throws InvalidCastException,
                    // and the state ends as Stopped.
                    var variable = ( IJoystickTurnVariableDirection ) turn ;
                    horizontalSpeed = variable . HorizontalSpeed ;
                    verticalSpeed = variable . VerticalSpeed ;
                    break ;
                case JoystickTurnType . PresetDirection :
                    var preset = ( IJoystickTurnPresetDirection ) turn ;
                    // IsOnAxis() is passed as keepVerticalSign, so it decides whether the vertical
                    // component keeps its sign.
                    GetPresetDirection ( preset . Preset , sensor . Instrument . IsOnAxis ( ) , out horizontalSpeed , out verticalSpeed ) ;
                    // Preset components are only -1, 0 or 1, so scaling turns them straight into
                    // speeds. For example, UpRight at Speed 0.5 gives (0.5, -0.5), or (0.5, 0.5)
                    // when the vertical sign is flipped.
                    horizontalSpeed *= preset . Speed ;
                    verticalSpeed *= preset . Speed ;
                    break ;
                default : horizontalSpeed = 0.0 ;
                    verticalSpeed = 0.0 ;
                    break ;
            }
        }
        /// <summary>
        /// Each preset maps to unit components, and the diagonals are 1 on both axes. For example,
        /// DownLeft gives (-1, 1). An unlisted preset throws ArgumentOutOfRangeException, which
        /// StartJoystick catches, sets Stopped and rethrows.
        /// </summary>
        private static void GetPresetDirection ( DirectionPreset preset , bool keepVerticalSign , out double horizontal , out double vertical )
        {
            switch ( preset )
            {
                case DirectionPreset . Left : horizontal = - 1.0 ;
                    vertical = 0.0 ;
                    break ;
                case DirectionPreset . UpLeft : horizontal = - 1.0 ;
                    vertical = - 1.0 ;
                    break ;
                case DirectionPreset . Up : horizontal = 0.0 ;
                    vertical = - 1.0 ;
                    break ;
                case DirectionPreset . UpRight : horizontal = 1.0 ;
                    vertical = - 1.0 ;
                    break ;
                case DirectionPreset . Right : horizontal = 1.0 ;
                    vertical = 0.0 ;
                    break ;
                case DirectionPreset . DownRight : horizontal = 1.0 ;
                    vertical = 1.0 ;
                    break ;
                case DirectionPreset . Down : horizontal = 0.0 ;
                    vertical = 1.0 ;
                    break ;
                case DirectionPreset . DownLeft : horizontal = - 1.0 ;
                    vertical = 1.0 ;
                    break ;
                default : throw new ArgumentOutOfRangeException ( "preset" ) ;
            }
            // Presets use negative vertical for up. When IsOnAxis() returns false, the vertical sign is
            // flipped, so Up gives (0, 1) instead of (0, -1). Horizontal never changes.
            if ( ! keepVerticalSign ) vertical *= - 1.0 ;
        }
    }
}
