using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The settings of an NTRIP caster.
    /// </summary>
    public interface ICorrectionDataSourceNTRIPSettings : ICorrectionDataSourceTCPSettings
    {
        /// <summary>
        /// Fires when the mount point was requested.
        /// </summary>
        event EventHandler<MountPointRequestedEventArgs> MountPointRequested;

        /// <summary>
        /// Gets or sets the user.
        /// </summary>
        string User { get; set; }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        string Password { get; set; }

        /// <summary>
        /// Gets or sets the mount point.
        /// </summary>
        string MountPoint { get; set; }

        /// <summary>
        /// Requests the mount point.
        /// </summary>
        /// <returns>The mount point.</returns>
        string RequestMountPoint(Func<IEnumerable<string[]>> loadSourceTableDelegate);
    }
}
