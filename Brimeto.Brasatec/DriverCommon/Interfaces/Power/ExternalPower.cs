using System;
using Brimeto.Brasatec.Interfaces.Power;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Power
{
    /// <summary>
    /// This is an interface implementation representing an external power source.
    /// </summary>
    public class ExternalPower : Brimeto.Brasatec.Interfaces.Power.IExternalPower
    {
        /// <summary>
        /// The field holding the <see cref="Name"/> .
        /// </summary>
        private string name;
        /// <summary>
        /// Field holding the value for <see cref="State"/>.
        /// </summary>
        private ExternalPowerState state;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExternalPower"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="state">The state.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.ArgumentException">name</exception>
        public ExternalPower(string name, ExternalPowerState state)
        {
            // Same rule as the batteries: null throws ArgumentNullException and "" throws
            // ArgumentException, but whitespace passes.
            if (name == null)
                throw new ArgumentNullException("name");
            if (name == string.Empty)
                throw new ArgumentException("Name must not be empty.", "name");

            Name = name;
            State = state;
        }

        /// <summary>
        /// Gets the name of the power source.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name
        {
            // Unlike the constructor, this setter does not check its value, so null or empty can
            // be assigned after construction.
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Gets the external power state.
        /// </summary>
        /// <value>
        /// The state.
        /// </value>
        public ExternalPowerState State
        {
            get { return state; }
            set { state = value; }
        }
    }
}
