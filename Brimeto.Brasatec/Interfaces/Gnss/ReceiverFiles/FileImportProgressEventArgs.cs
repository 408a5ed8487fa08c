using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.ReceiverFiles
{
    /// <summary>
    /// The event data of the progress of a file import.
    /// </summary>
    public class FileImportProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileImportProgressEventArgs"/> class.
        /// </summary>
        /// <param name="progress">The progress in percent.</param>
        public FileImportProgressEventArgs(int progress)
        {
            this.Progress = progress;
        }

        /// <summary>
        /// Gets the progress in percent.
        /// </summary>
        public int Progress { get; private set; }
    }
}
