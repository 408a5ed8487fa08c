using Brimeto.Brasatec.Connection;
using Brimeto.Core.Supervisor;

namespace Brimeto.Brasatec.Driver.XNPCommon
{
    internal partial class Connection
    {
        /// <summary>
        /// Ends the connection in the given mode. Standby only puts the instrument in power save
        /// and keeps both clients, which reconnect when the instrument wakes the link again.
        /// CleanDisconnectRestart keeps the links, so the next Connect only switches them
        /// (IsConnectionRestarted). Every other mode closes both clients; software power off first
        /// sets the instrument Off.
        /// </summary>
        public void Disconnect(DisconnectMode mode)
        {
            StopSensorConnectionLostListener();

            if (mode == DisconnectMode.InstrumentStandby)
            {
                xnpClientUser.SupervisorHandler.SetState(StateId.PowerSave);
                return;
            }

            UnloadEventBridge();

            if (mode == DisconnectMode.CleanDisconnectRestart)
            {
                IsConnectionRestarted = true;
                return;
            }

            if (mode == DisconnectMode.InstrumentSoftwarePowerOff && xnpClientUser.IsConnected)
            {
                xnpClientUser.SupervisorHandler.SetState(StateId.Off);
            }

            xnpClientSecondary.Disconnect();
            xnpClientUser.Disconnect();
            IsConnectionRestarted = false;
        }
    }
}
