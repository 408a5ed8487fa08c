using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.DataLog;
using Brimeto.Brasatec.Interfaces.Gnss.SessionInfo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.SessionInfo
{
    /// <summary>
    /// Base of the interfaces that read and delete the logging sessions stored on the receiver.
    /// </summary>
    public abstract class BrasatecSessionInfoBase : IBrasatecSessionInfo
    {
        /// <summary>
        /// Deletes a logging session.
        /// </summary>
        /// <param name="sessionName">The name of the session.</param>
        public abstract void DeleteSession(ILogSessionName sessionName);

        /// <summary>
        /// Reads the logging sessions stored on the receiver.
        /// </summary>
        /// <returns>The sessions.</returns>
        public abstract SessionListContainer ReadSessionList();

        /// <summary>
        /// Gets the type of the interface.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get { return InterfaceTypeGnss.SessionInfo; }
        }
    }
}
