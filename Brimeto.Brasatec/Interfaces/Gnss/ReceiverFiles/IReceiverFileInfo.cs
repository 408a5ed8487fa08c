using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.ReceiverFiles
{
    /// <summary>
    /// A file stored on the receiver.
    /// </summary>
    public interface IReceiverFileInfo
    {
        /// <summary>
        /// Gets or sets the FileName.
        /// </summary>
        /// <value>The name of the file.</value>
        string FileName { get; set; }

        /// <summary>
        /// Gets or sets the Created date and time.
        /// </summary>
        /// <value>The create timestamp.</value>
        DateTime Created { get; set; }

        /// <summary>
        /// Gets or sets the Size.
        /// </summary>
        /// <value>The size in byte.</value>
        uint Size { get; set; }
    }
}
