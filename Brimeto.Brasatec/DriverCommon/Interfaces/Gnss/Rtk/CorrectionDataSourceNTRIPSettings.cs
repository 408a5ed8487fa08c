using System;
using System.Collections.Generic;

using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// NTRIP correction settings.
    /// </summary>
    public class CorrectionDataSourceNTRIPSettings : CorrectionDataSourceAdvancedTCP, ICorrectionDataSourceNTRIPSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CorrectionDataSourceNTRIPSettings"/> class.
        /// </summary>
        /// <param name="supportedCorrectionDataFormats"></param>
        public CorrectionDataSourceNTRIPSettings(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats) : base(supportedCorrectionDataFormats)
        { }

        /// <summary>
        /// The correction data source type of this instance.
        /// </summary>
        public override CorrectionDataSourceType Type
        {
            get { return CorrectionDataSourceType.NTRIP; }
        }

        /// <summary>
        /// Fires when the mount point was requested.
        /// </summary>
        public virtual event EventHandler<MountPointRequestedEventArgs> MountPointRequested;

        /// <summary>
        /// Credentials and mount point start as null and are never checked here.
        /// </summary>
        public virtual string User { get; set; }

        public virtual string Password { get; set; }

        public virtual string MountPoint { get; set; }
        
        /// <summary>
        /// Requests the mount point from the user.
        /// </summary>
        /// <param name="loadSourceTableDelegate"></param>
        /// <returns>The mount point.</returns>
        public string RequestMountPoint(Func<IEnumerable<string[]>> loadSourceTableDelegate)
        {
            // With no subscriber nobody can be asked, so the method falls through and returns an
            // empty string.
            if (MountPointRequested != null)
            {
                // The source-table loader goes to the handler rather than being called here, so
                // the table is loaded only if a handler asks for it.
                var mountPointRequestedEventArgs = new MountPointRequestedEventArgs(loadSourceTableDelegate);

                MountPointRequested(this, mountPointRequestedEventArgs);

                // A cancelled request and a handler that left the mount point null or empty give
                // the same result: an empty string, never null.
                if (mountPointRequestedEventArgs.Cancel == false)
                {
                    if (!String.IsNullOrEmpty(mountPointRequestedEventArgs.MountPoint))
                    {
                        return mountPointRequestedEventArgs.MountPoint;
                    }
                }
            }
   
            return String.Empty;
        }
    }
}
