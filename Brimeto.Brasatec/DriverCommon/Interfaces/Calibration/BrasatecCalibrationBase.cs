namespace Brimeto.Brasatec.DriverCommon.Interfaces.Calibration
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Brimeto.Brasatec.Interfaces;
    using Brimeto.Brasatec.Interfaces.Calibration;

    /// <summary>
    /// A default implementation of an <see cref="IBrasatecCalibration"/>. This implementation contains
    /// an opaque collection of <see cref="CalibrationContainer"/>. Although these instances are
    /// represented using interfaces, they are actually static objects. This base implementation
    /// is static as well.
    /// A dynamic object can be created by sub-classing this class. The subclass should then
    /// implement its own functionality.
    /// </summary>
    public abstract class BrasatecCalibrationBase : IBrasatecCalibration
    {
        /// <summary>
        /// The <see cref="CalibrationType"/> that is currently being used by the target.
        /// </summary>
        private CalibrationType activeCalibrationType = CalibrationType.None;

        /// <summary>
        /// This event fires when the <see cref="ActiveCalibrationType"/> changes.
        /// </summary>
        event EventHandler<CalibrationTypeEventArgs> activeCalibrationTypeChanged;

        /// <summary>
        /// List of calibrations to publish.
        /// </summary>
        protected abstract IEnumerable<CalibrationContainer> Calibrations { get; }

        /// <inheritdoc />
        public virtual event EventHandler<CalibrationTypeEventArgs> ActiveCalibrationTypeChanged
        {
            // Exposes the private delegate field through an overridable accessor pair, so
            // subclasses can intercept subscription while the base still raises the event from
            // that field.
            add
            {
               this.activeCalibrationTypeChanged +=value;
            }

            remove
            {
               this.activeCalibrationTypeChanged -= value;
            }
        }

        /// <inheritdoc />
        public virtual CalibrationType ActiveCalibrationType
        {
            get
            {
                return this.activeCalibrationType;
            }

            set
            {
                // Assigning the current value again is a no-op and raises no event, so handlers
                // only see real transitions.
                if (this.activeCalibrationType != value)
                {
                    this.activeCalibrationType = value;
                    // The field is updated before the event fires, so a handler that reads
                    // ActiveCalibrationType sees the new value.
                    this.OnActiveCalibrationTypeChanged(this.activeCalibrationType);
                }
            }
        }

        /// <inheritdoc />
        public virtual bool HasCalibration(CalibrationType calibrationType)
        {
            // Calibrations is enumerated afresh on each call; an empty sequence gives false rather
            // than an error.
            return this.Calibrations.Any(item => item.Type == calibrationType);
        }

        /// <inheritdoc />
        public virtual CalibrationContainer GetCalibration(CalibrationType calibrationType)
        {
            // Returns null when no container has the requested type; if several match, the first
            // in sequence order wins.
            return this.Calibrations.FirstOrDefault(item => item.Type == calibrationType);
        }

        /// <inheritdoc />
        public virtual IEnumerable<CalibrationType> ListSupportedCalibrationsTypes()
        {
            // Deferred LINQ query: the result reflects Calibrations at the time it is enumerated,
            // not when this method returns, and duplicates are kept.
            return this.Calibrations.Select(item => item.Type);
        }

        /// <inheritdoc />
        public virtual TCalibrationContainer GetCalibration<TCalibrationContainer>(CalibrationType<TCalibrationContainer> calibrationType)
            where TCalibrationContainer : CalibrationContainer
        {
            // An explicit cast on a null reference yields null, so a missing type returns null; a
            // container of the wrong runtime type throws InvalidCastException.
            return (TCalibrationContainer)this.Calibrations.FirstOrDefault(item => item.Type == calibrationType);
        }

        /// <inheritdoc />
        public Brasatec.InterfaceType InterfaceType
        {
            get { return Brasatec.Interfaces.InterfaceType.Calibration; }
        }

        /// <summary>
        /// Fires an event whenever the activeCalibrationType changes.
        /// </summary>
        /// <param name="activeType">
        /// The <see cref="CalibrationType"/> that is now active.
        /// </param>
        protected virtual void OnActiveCalibrationTypeChanged(CalibrationType activeType)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            var handler = this.activeCalibrationTypeChanged;
            if (handler != null)
            {
                handler(this, new CalibrationTypeEventArgs(activeType));
            }
        }
    }
}
