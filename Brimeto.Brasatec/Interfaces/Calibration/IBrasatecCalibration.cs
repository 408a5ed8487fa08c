using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// The BRASATEC interface that publishes the calibrations a sensor supports.
    /// </summary>
    public interface IBrasatecCalibration : IBrasatecInterface
    {
        /// <summary>
        /// Event raised when the <see cref="ActiveCalibrationType"/> changes.
        /// </summary>
        event EventHandler<CalibrationTypeEventArgs> ActiveCalibrationTypeChanged;

        /// <summary>
        /// Gets the type of the calibration that is running, <see cref="CalibrationType.None"/> if none.
        /// </summary>
        CalibrationType ActiveCalibrationType { get; }

        /// <summary>
        /// Determines whether the sensor supports a calibration of the given type.
        /// </summary>
        /// <param name="calibrationType">The calibration type.</param>
        /// <returns><c>true</c> if the calibration is supported; otherwise, <c>false</c>.</returns>
        bool HasCalibration(CalibrationType calibrationType);

        /// <summary>
        /// Gets the calibration of the given type.
        /// </summary>
        /// <param name="calibrationType">The calibration type.</param>
        /// <returns>The calibration, or null if it is not supported.</returns>
        CalibrationContainer GetCalibration(CalibrationType calibrationType);

        /// <summary>
        /// Gets the calibration of the given type.
        /// </summary>
        /// <typeparam name="TCalibrationContainer">The class of the calibration.</typeparam>
        /// <param name="calibrationType">The calibration type.</param>
        /// <returns>The calibration, or null if it is not supported.</returns>
        TCalibrationContainer GetCalibration<TCalibrationContainer>(CalibrationType<TCalibrationContainer> calibrationType)
            where TCalibrationContainer : CalibrationContainer;

        /// <summary>
        /// Lists the types of the supported calibrations.
        /// </summary>
        /// <returns>The supported calibration types.</returns>
        IEnumerable<CalibrationType> ListSupportedCalibrationsTypes();
    }
}
