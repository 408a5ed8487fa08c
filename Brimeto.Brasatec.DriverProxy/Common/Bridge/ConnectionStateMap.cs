using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    /// <summary>
    /// Maps the connection states of a sensor between .NET values and proxy values.
    /// </summary>
    public class ConnectionStateMap : MappingTable<ConnectionStateMap, ConnectionState, ConnectionStateProxy>
    {
        #region Overrides MappingTable
        /// <summary>
        /// Pairs each managed state with exactly one proxy value; a state added to either enum
        /// needs its own entry here.
        /// </summary>
        protected override void Fill()
        {
            Add(ConnectionState.Unknown, ConnectionStateProxy.CST_UNKNOWN);
            Add(ConnectionState.Disconnected, ConnectionStateProxy.CST_DISCONNECTED);
            Add(ConnectionState.Connecting, ConnectionStateProxy.CST_CONNECTING);
            Add(ConnectionState.Connected, ConnectionStateProxy.CST_CONNECTED);
            Add(ConnectionState.Disconnecting, ConnectionStateProxy.CST_DISCONNECTING);
            Add(ConnectionState.Lost, ConnectionStateProxy.CST_LOST);
        }
        #endregion
    }
}
