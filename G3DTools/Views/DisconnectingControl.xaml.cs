/*
 * Waits for a disconnect to finish, polling the connection state every second after OnShown and
 * closing with true once it reads disconnected or unconnected.
 */
using MessageDefine;
using System;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using Melvovex;

namespace G3DTools.Views
{
    public partial class DisconnectingControl : UserControl, IWindowControl
    {
        DispatcherTimer _checkStateTimer = new DispatcherTimer(DispatcherPriority.Background);

        public Action<bool> Close { get; set; }

        public DisconnectingControl()
        {
            InitializeComponent();
            _checkStateTimer.Interval = TimeSpan.FromSeconds(1);
            _checkStateTimer.Tick += (s, e) =>
            {
                em_ConnectionState state = SensorDataManager.ConnectionState;
                // There is no timeout and no false result; any other state just waits for the next
                // tick.
                if (state == em_ConnectionState.State_Disconnectd ||
                    state == em_ConnectionState.State_UnConnect)
                {
                    // Stopped before Close so the host receives a single result.
                    _checkStateTimer.Stop();
                    Close.Invoke(true);
                }
            };
        }

        public void OnShown()
        {
            _checkStateTimer.Start();
        }

        public void OnClose()
        {
        }
    }
}
