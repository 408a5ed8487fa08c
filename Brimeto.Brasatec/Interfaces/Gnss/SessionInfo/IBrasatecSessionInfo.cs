using Brimeto.Brasatec.Interfaces.Gnss.DataLog;

namespace Brimeto.Brasatec.Interfaces.Gnss.SessionInfo
{
    /// <summary>
    /// The BRASATEC interface that reads and deletes the logging sessions stored on the receiver.
    /// </summary>
    public interface IBrasatecSessionInfo : Brasatec.IBrasatecInterface
    {
        /// <summary>
        /// Deletes a logging session.
        /// </summary>
        /// <param name="sessionName">The name of the session.</param>
        void DeleteSession(ILogSessionName sessionName);

        /// <summary>
        /// Reads the session list.
        /// </summary>
        /// <returns>The session list.</returns>
        SessionListContainer ReadSessionList();
    }
}
