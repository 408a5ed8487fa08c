using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The event data of a request to select the mount point of an NTRIP caster.
    /// </summary>
    public class MountPointRequestedEventArgs : EventArgs
    {
        /// <summary>
        /// Loads the source table of the caster.
        /// </summary>
        private readonly Func<IEnumerable<string[]>> loadSourceTable;

        /// <summary>
        /// Initializes a new instance of the <see cref="MountPointRequestedEventArgs"/> class.
        /// </summary>
        /// <param name="loadSourceTable">Loads the source table of the caster, one entry of fields per mount point.</param>
        public MountPointRequestedEventArgs(Func<IEnumerable<string[]>> loadSourceTable)
        {
            this.loadSourceTable = loadSourceTable;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the selection is cancelled.
        /// </summary>
        public bool Cancel { get; set; }

        /// <summary>
        /// Gets or sets the selected mount point.
        /// </summary>
        public string MountPoint { get; set; }

        /// <summary>
        /// Loads the source table of the caster.
        /// </summary>
        /// <returns>The source table, one entry of fields per mount point.</returns>
        public IEnumerable<string[]> LoadSourceTable()
        {
            return this.loadSourceTable();
        }
    }
}
