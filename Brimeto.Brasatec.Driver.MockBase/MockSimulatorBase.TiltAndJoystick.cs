using Brimeto.Brasatec.Interfaces.Tilt;

namespace Brimeto.Brasatec.Driver.MockBase
{
    public abstract partial class MockSimulatorBase
    {
        /// <summary>
        /// Gets the tilt of the instrument: its fixed roll across the trunnion axis and pitch along
        /// the line of sight, each with a small jitter, in radians.
        /// </summary>
        public LevelTilt GetTilt()
        {
            return new LevelTilt(TiltState.Steady, GetRandomizedRoll(), GetRandomizedPitch());
        }

        /// <summary>
        /// Stops joystick motion on both axes.
        /// </summary>
        public void StopJoystick()
        {
            StartJoystick(0.0, 0.0);
        }
    }
}
