using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A correction data source reached by a GSM dial-in connection.
    /// </summary>
    public interface ICorrectionDataSourceGSMBaseSettings : ICorrectionDataSourceAdvanced
    {
        /// <summary>
        /// Fires when the dial-in status changed.
        /// </summary>
        event EventHandler<DialInStatusChangedEventArgs> DialInStatusChanged;

        /// <summary>
        /// Gets or sets the dial init command.
        /// </summary>
        string DialInitCommand { get; set; }

        /// <summary>
        /// Gets or sets the dial command.
        /// </summary>
        string DialCommand { get; set; }

        /// <summary>
        /// Gets or sets the dial in number.
        /// </summary>
        string DialInNumber { get; set; }
    }
}
