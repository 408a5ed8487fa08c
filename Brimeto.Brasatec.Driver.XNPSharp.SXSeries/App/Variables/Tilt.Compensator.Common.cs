/*
 * Turns the tilt compensator on and off by mapping it to the instrument's servo lock, wrapping
 * each instrument call in CommandBegin and CommandEnd. Nothing is cached, so every read and write
 * goes to the instrument.
 */
using Brimeto.Brasatec.DriverCommon.Interfaces.Tilt;

namespace App.Variables
{
    /// <inheritdoc/>
    internal class TiltCompensator : BrasatecTiltCompensatorBase
    {
        private readonly XnpCameraSensor _connection;

        public TiltCompensator(XnpCameraSensor connection)
        {
            _connection = connection;
        }

        /// <inheritdoc/>
        public override bool IsCompensatorEnabled
        {
            // Each read of this property is a new instrument query inside a GetCompensator command
            // bracket.
            get { return GetTiltCompensatorEnabled(); }
        }

        /// <inheritdoc/>
        public override void EnableCompensator()
        {
            SetCompensator(true);
        }

        /// <inheritdoc/>
        public override void DisableCompensator()
        {
            SetCompensator(false);
        }

        private bool GetTiltCompensatorEnabled()
        {
            _connection.CommandBegin("GetCompensator");
            try
            {
                return _connection.Instrument.IsServoLocked();
            }
            finally
            {
                _connection.CommandEnd();
            }
        }

        private void SetCompensator(bool enable)
        {
            _connection.CommandBegin("SetCompensator");
            try
            {
                // True enables the compensator by locking the servo, and false disables it; the
                // finally block closes the command bracket even if this call throws.
                _connection.Instrument.SetServoLock(enable);
            }
            finally
            {
                _connection.CommandEnd();
            }
        }
    }
}
