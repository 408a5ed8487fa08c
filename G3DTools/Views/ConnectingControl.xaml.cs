/*
 * Waits while a connection attempt runs, polling SensorDataManager once a second after OnShown and
 * closing with true only when the state settles at connected. Cancel only requests cancellation,
 * and the dialog still closes through the timer once the state settles.
 */
using MessageDefine;
using System;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using Melvovex;

namespace G3DTools.Views
{
    public partial class ConnectingControl : UserControl, IWindowControl
    {
        DispatcherTimer _checkStateTimer = new DispatcherTimer(DispatcherPriority.Background);

        public Action<bool> Close { get; set; }

        public ConnectingControl()
        {
            InitializeComponent();
            _checkStateTimer.Interval = TimeSpan.FromSeconds(1);
            _checkStateTimer.Tick += (s, e) =>
            {
                em_ConnectionState state = SensorDataManager.ConnectionState;
                switch (state)
                {
                    case em_ConnectionState.State_Connected:
                    case em_ConnectionState.State_Disconnectd:
                    case em_ConnectionState.State_UnConnect:
                        // A final-looking state is ignored while the attempt is still in progress,
                        // so a disconnected state seen mid-attempt does not end the dialog.
                        if (SensorControlManager.IsConnecting())
                        {
                            return;
                        }

                        // Stopping first keeps a later tick from invoking Close a second time.
                        _checkStateTimer.Stop();
                        if (state == em_ConnectionState.State_Connected)
                        {
                            Close.Invoke(true);
                        }
                        else
                        {
                            Close.Invoke(false);
                        }
                        break;
                    default:
                        break;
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

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            cancelButton.IsEnabled = false;
            messageTextBlock.Visibility = Visibility.Collapsed;
            cancelTextBlock.Visibility = Visibility.Visible;
            SensorControlManager.CancelConnect();
        }     
    }
}
