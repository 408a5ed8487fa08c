using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Gnss.RadioConfigurationGnss;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss
{

    /// <summary>
    /// Base class for serial radios
    /// </summary>
    public class RadioConfigurationBrimeto : RadioConfigurationBase, IRadioConfigurationBrimeto
    {

        /// <summary>
        /// Both lists are kept by reference and are not copied. A deferred query is evaluated again
        /// on each use.
        /// </summary>
        private readonly IEnumerable<int> _supportedSpeedRates;
        private readonly IEnumerable<double> _supportedOutputPower;
        private int _speed; 
        private double _outputPower;

        internal RadioConfigurationBrimeto(IEnumerable<int> supportedSpeedRates, int speed, IEnumerable<double> supportedOutputPower, double outputPower, RadioProtocolType protocol)
            : base(protocol)
        {
            _supportedSpeedRates = supportedSpeedRates;
            // Speed and output power are assigned without checking them against their supported
            // lists.
            Speed = speed;
            _supportedOutputPower = supportedOutputPower;
            OutputPower = outputPower;
        }

        #region IRadioConfigurationAirLinkSpeed Members

        /// <summary>
        /// Lists the supported speeds
        /// </summary>
        /// <returns>The list of supported air link speeds</returns>
        public IEnumerable<int> ListSupportedSpeedRates()
        {

            return _supportedSpeedRates;
        }

        /// <summary>
        /// Checks if a air link speed is supported
        /// </summary>
        /// <param name="speed">Speed to check</param>
        /// <returns>True if speed is supported, false if not</returns>
        public bool IsSupported(int speed)
        {

            // IsSupported is overloaded for int speed and double power. A whole-number literal
            // binds to the speed overload, so pass a double, such as 2.0, to check power.
            return _supportedSpeedRates.Contains(speed);
        }

        /// <summary>
        /// Gets or sets the current Air Link Speed
        /// </summary>
        public int Speed
        {
            get { return _speed; }
            set { _speed = value; }
        }

        #endregion

        #region IRadioConfigurationOutputPower Members

        /// <summary>
        /// Lists the supported output powers
        /// </summary>
        /// <returns>The list of supported output powers</returns>
        public IEnumerable<double> ListSupportedOutputPowerModes()
        {

            return _supportedOutputPower;
        }

        /// <summary>
        /// Checks if an output power is supported
        /// </summary>
        /// <param name="outputPower">Output power to check</param>
        /// <returns>True if power is supported, else false</returns>
        public bool IsSupported(double outputPower)
        {

            // This uses exact double equality. A power computed as 0.1 + 0.2 will not match a
            // listed 0.3.
            return _supportedOutputPower.Contains(outputPower);
        }

        /// <summary>
        /// Gets or sets the current Output Power
        /// </summary>
        public double OutputPower
        {
            get { return _outputPower; }
            set { _outputPower = value; }
        }

        #endregion
    }
}
