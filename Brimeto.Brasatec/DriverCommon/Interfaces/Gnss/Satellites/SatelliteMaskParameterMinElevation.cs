using System;
using Brimeto.Brasatec.Interfaces.Gnss.Satellites;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// The satellite mask parameter that sets the minimum elevation of the satellites used.
    /// </summary>
    public class SatelliteMaskParameterMinElevation : ISatelliteMaskParameterMinElevation
    {
        /// <summary>
        /// The lowest and highest minimum elevation the receiver accepts.
        /// </summary>
        private readonly double minimum, maximum;

        /// <summary>
        /// The minimum elevation.
        /// </summary>
        private double minElevation;

        /// <summary>
        /// Initializes a new instance of the <see cref="SatelliteMaskParameterMinElevation"/>
        /// class.
        /// </summary>
        /// <param name="minimum">The lowest minimum elevation the receiver accepts.</param>
        /// <param name="maximum">The highest minimum elevation the receiver accepts.</param>
        public SatelliteMaskParameterMinElevation(double minimum, double maximum)
        {
            this.minimum = minimum;
            this.maximum = maximum;
        }

        /// <summary>
        /// Gets the type of the parameter.
        /// </summary>
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.MinimumElevation; }
        }

        /// <summary>
        /// Gets or sets the minimum elevation, within the range given to the constructor.
        /// </summary>
        public virtual double MinElevation
        {
            get { return this.minElevation; }
            set
            {
                if (value < this.minimum || value > this.maximum)
                {
                    throw new ArgumentOutOfRangeException("value", "Minimum elevation out of range.");
                }

                this.minElevation = value;
            }
        }
    }
}
