using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.ReceiverFiles
{
    /// <summary>
    /// The event data of the progress of deleting files.
    /// </summary>
    public class DeleteFilesProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteFilesProgressEventArgs"/> class.
        /// </summary>
        /// <param name="progress">The progress in percent.</param>
        public DeleteFilesProgressEventArgs(int progress)
        {
            this.Progress = progress;
        }

        /// <summary>
        /// Gets the progress in percent.
        /// </summary>
        public int Progress { get; private set; }
    }
}
