using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The settings of the Brimeto Hub correction service.
    /// </summary>
    public interface ICorrectionDataSourceBrimetoHubSettings : ICorrectionDataSource
    {
        /// <summary>
        /// Fires when the ntrip connection status changed.
        /// </summary>
        event EventHandler<NtripConnectionStatusChangedEventArgs> ConnectionStatusChanged;

        /// <summary>
        /// Gets or sets the use local settings.
        /// </summary>
        bool UseLocalSettings { get; set; }

        /// <summary>
        /// Gets or sets the use RTX fall back.
        /// </summary>
        bool UseRTXFallBack { get; set; }

        /// <summary>
        /// Gets or sets the use survey monitor.
        /// </summary>
        bool UseSurveyMonitor { get; set; }
    }
}
