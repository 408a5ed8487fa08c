using Brimeto.Brasatec.Interfaces;

namespace Brimeto.Brasatec.DriverCommon.Interfaces
{
    /// <summary>
    /// Defines an abstract class as a base class for BRASATEC PPM correction parameter drivers.
    /// </summary>
    public abstract class BrasatecPpmCorrectionParameterBase : IBrasatecPpmCorrectionParameter
    {
        #region common members

        /// <summary>
        /// Gets the type of the brasatec interface.
        /// </summary>
        /// <value>
        /// The type of the interface.
        /// </value>
        /// <remarks>
        /// Return Value corresponds to the InterfaceType enum. 
        /// New interface types might be defined, consult the definition for further information. 
        /// </remarks>
        public InterfaceType InterfaceType
        {
            get
            {
                // Constant for this base class and not overridable, so every PPM correction driver
                // reports the same type; the values themselves come only from the abstract
                // properties.
                return Brimeto.Brasatec.Interfaces.InterfaceType.PpmCorrectionParameter;
            }
        }

        #endregion

        #region public and private methods and properties

        /// <summary>
        /// Gets the carrier wave lenght.
        /// </summary>
        /// <returns>
        /// The carrier wave lenght in absolute values of meters. 
        /// </returns>
        public abstract double CarrierWaveLength { get; }

        /// <summary>
        /// Gets the refractive index.
        /// </summary>
        /// <returns>
        /// Measured RefractiveIndex. 
        /// </returns>
        public abstract double RefractiveIndex { get; }

        #endregion
    }
}
