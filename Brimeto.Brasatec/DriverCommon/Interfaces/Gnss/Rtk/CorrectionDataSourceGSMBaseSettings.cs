using System;
using System.Collections.Generic;

using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// GSM correction settings.
    /// </summary>
    public abstract class CorrectionDataSourceGSMBaseSettings : CorrectionDataSourceAdvancedBase, ICorrectionDataSourceGSMBaseSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CorrectionDataSourceGSMBaseSettings"/> class.
        /// </summary>
        /// <param name="supportedCorrectionDataFormats"></param>
        protected CorrectionDataSourceGSMBaseSettings(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats) : base(supportedCorrectionDataFormats)
        { }

        /// <summary>
        /// Fires when the dial-in status changed.
        /// </summary>
        public virtual event EventHandler<DialInStatusChangedEventArgs> DialInStatusChanged;

        /// <summary>
        /// All three dial strings start as null. Nothing here checks their format, so whatever
        /// reads them must handle null or empty values.
        /// </summary>
        public virtual string DialInitCommand { get; set; }

        public virtual string DialCommand { get; set; }

        public virtual string DialInNumber { get; set; }

        /// <summary>
        /// Fires the dial-in status changed event.
        /// </summary>
        /// <param name="dialInStatusChangedEventArgs"></param>
        internal void OnDialInStatusChanged(DialInStatusChangedEventArgs dialInStatusChangedEventArgs)
        {
            // Raising is skipped when nothing is subscribed. The method is internal, so only code
            // in this assembly can report dial-in progress.
            if (DialInStatusChanged != null)
            {
                DialInStatusChanged(this, dialInStatusChangedEventArgs);
            }
        }
    }
}
