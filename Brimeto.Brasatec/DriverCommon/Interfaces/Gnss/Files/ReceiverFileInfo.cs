namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Files
{
    using System;

    using Brimeto.Brasatec.Interfaces.Gnss.ReceiverFiles;

    /// <summary>
    /// The ReceiverFileInfo holds information about one receiver file.
    /// </summary>
    public class ReceiverFileInfo : IReceiverFileInfo
    {
        /// <summary>
        /// Gets or sets the FileName.
        /// </summary>
        /// <value>The name of the file.</value>
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets the Created date and time.
        /// </summary>
        /// <value>The create timestamp.</value>
        public DateTime Created { get; set; }

        /// <summary>
        /// Gets or sets the Size.
        /// </summary>
        /// <value>The size in byte.</value>
        public uint Size { get; set; }
    }
}
