using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The event data of new logging information.
    /// </summary>
    public class LogInfoUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LogInfoUpdateEventArgs"/> class.
        /// </summary>
        /// <param name="logInfoContainer">The logging information.</param>
        public LogInfoUpdateEventArgs(ILogInfoContainer logInfoContainer)
        {
            this.LogInfoContainer = logInfoContainer;
        }

        /// <summary>
        /// Gets the logging information.
        /// </summary>
        public ILogInfoContainer LogInfoContainer { get; private set; }
    }
}
