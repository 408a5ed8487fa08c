using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Contains MeasurementType and optionaly MeasurementParameters.
    /// </summary>
    public class MeasurementSettings
    {
        /// <summary>
        /// Starts as an empty sequence, so the one-argument constructor leaves
        /// MeasurementParameters empty rather than null.
        /// </summary>
        private readonly IEnumerable<IMeasurementParameter> _measurementParameters = Enumerable.Empty<IMeasurementParameter>(); 

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementSettings"/> class.
        /// </summary>
        /// <param name="measurementType">
        /// determines how to measure.
        /// </param>
        public MeasurementSettings(MeasurementType measurementType)
        {
            MeasurementType = measurementType;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementSettings"/> class.
        /// </summary>
        /// <param name="measurementType">
        /// Determines how to measure.
        /// </param>
        /// <param name="parameters">
        /// Determines how to measure.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Thrown when <paramref name="parameters"/> is null.</exception>
        /// <exception cref="ArgumentException">
        /// Thrown when <paramref name="parameters"/> contains more than one parameter per IMeasurementParameterType.</exception>
        public MeasurementSettings(MeasurementType measurementType, IEnumerable<IMeasurementParameter> parameters) : this(measurementType)
        {
            // The name passed to the exception is "Parameters", while the parameter is named
            // "parameters".
            if (parameters == null) throw new ArgumentNullException("Parameters");

            // The input is copied once into an array, so a lazy sequence is enumerated only once
            // and later changes to the caller's collection do not affect these settings.
            var parametersSorted = parameters.ToArray();
            // Rejects two parameters of the same Type. For example, types A, A and B give 2
            // distinct types against 3 items, so it throws. An empty sequence passes.
            if (parametersSorted.Select(f => f.Type).Distinct().Count() != parametersSorted.Count())
                throw new ArgumentException("Only one parameter per IMeasurementParameterType allowed.","parameters");

            // The array keeps the input order; nothing in this method sorts it.
            _measurementParameters = parametersSorted;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the MeasurementType.
        /// </summary>
        public MeasurementType MeasurementType
        {
            get; private set;
        }

        /// <summary>
        /// Gets the MeasurementParameters.
        /// </summary>
        public IEnumerable<IMeasurementParameter> MeasurementParameters
        {
            get { return _measurementParameters; }
        }
        #endregion
    }
}
