using System;

using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// UseHub correction settings.
    /// </summary>
    public class CorrectionDataSourceBrimetoHubSettings : ICorrectionDataSourceBrimetoHubSettings
    {
        /// <summary>
        /// Indicates whether the driver uses local or system wide settings
        /// </summary>
        private bool _useLocalSettings = true;

        /// <summary>
        /// Indicates whether the driver uses RTX as a fallback if there are no system wide settings.
        /// </summary>
        private bool _useRTXFallBack = true;

        /// <summary>
        /// Indicates whether the driver uses the surveymonitor as a fallback if there are no system wide settings and no rtx.
        /// </summary>
        private bool _useSurveyMonitor = false;
        
        /// <summary>
        /// The correction data source type of this instance.
        /// </summary>
        public CorrectionDataSourceType Type
        {
            // Fixed per class, so a caller can switch on Type to pick the hub branch without
            // checking the runtime type.
            get { return CorrectionDataSourceType.BrimetoHub; }
        }

        /// <summary>
        /// Resets the configuration.
        /// </summary>
        public CorrectionDataSourceBrimetoHubSettings()
        {
        }

        /// <summary>
        /// Fires when the ntrip connection status changed.
        /// </summary>
        public virtual event EventHandler<NtripConnectionStatusChangedEventArgs> ConnectionStatusChanged;

        /// <summary>
        /// Defaults to true, so a new instance uses local settings until told otherwise.
        /// </summary>
        public virtual bool UseLocalSettings
        {
            get { return _useLocalSettings; }
            set { _useLocalSettings = value; }
        }

        /// <summary>
        /// Defaults to true, while the survey monitor fallback below defaults to false.
        /// </summary>
        public virtual bool UseRTXFallBack
        {
            get { return _useRTXFallBack; }
            set { _useRTXFallBack = value; }
        }

        public virtual bool UseSurveyMonitor
        {
            get { return _useSurveyMonitor; }
            set { _useSurveyMonitor = value; }
        }

        public void OnConnectionStatusChanged(NtripConnectionStatusChangedEventArgs ntripConnectionStatusChangedEventArgs)
        {
            // Raising does nothing when no handler is attached, so status reports sent before
            // anyone subscribes are lost rather than queued.
            if (ConnectionStatusChanged != null)
            {
                // Handlers run synchronously on the caller's thread with this instance as sender,
                // so a slow or throwing handler delays or aborts whatever reported the status
                // change.
                ConnectionStatusChanged(this, ntripConnectionStatusChangedEventArgs);
            }
        }
    }
}
