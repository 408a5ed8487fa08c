using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss.DataLog;

namespace Brimeto.Brasatec.Interfaces.Gnss.SessionInfo
{
    /// <summary>
    /// The logging sessions stored on the receiver.
    /// </summary>
    public class SessionListContainer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SessionListContainer"/> class.
        /// </summary>
        /// <param name="sessions">The information about each session.</param>
        public SessionListContainer(IEnumerable<ILogInfoContainer> sessions)
        {
            this.Sessions = sessions;
        }

        /// <summary>
        /// Gets the information about each session.
        /// </summary>
        public IEnumerable<ILogInfoContainer> Sessions { get; private set; }
    }
}
