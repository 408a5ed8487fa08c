using Brimeto.Brasatec.DriverCommon.Interfaces.Authentication;

namespace App.Variables
{
    /// <summary>
    /// PIN and PUK of the instrument.
    /// </summary>
    internal class AuthenticationAdapter : BrasatecAuthenticationBase
    {
        private readonly XnpCameraSensor sensor;

        public AuthenticationAdapter(XnpCameraSensor sensor)
        {
            this.sensor = sensor;
        }

        /// <summary>
        /// Each call checks the connection first, so a disconnected sensor throws before the
        /// instrument is asked for anything.
        /// </summary>
        public override void SetAuthenticationPin(string pin)
        {
            sensor.CheckConnected();
            sensor.Instrument.SetPin(pin);
        }

        public override string GetAuthenticationPin()
        {
            string pin;
            string puk;
            sensor.CheckConnected();
            // GetPinPuk always returns both values; this getter keeps the PIN and discards the
            // PUK.
            sensor.Instrument.GetPinPuk(out pin, out puk);
            return pin;
        }

        public override string GetAuthenticationPuk()
        {
            string pin;
            string puk;
            sensor.CheckConnected();
            sensor.Instrument.GetPinPuk(out pin, out puk);
            return puk;
        }
    }
}
