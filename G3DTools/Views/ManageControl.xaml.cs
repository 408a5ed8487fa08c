/*
 * Lists nearby networks for the instrument and drives connect, disconnect and cable connect. A
 * one-second timer updates the cable button, and a single-slot semaphore stops it from querying
 * SensorControlManager while a network search runs on a background task. Connect and cable connect
 * start their work on the thread pool, then show the connecting dialog. On success they close this
 * control, and on failure they restart the timer and search. OnShown fills in instrument details
 * when already connected and starts the first search.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Threading.Tasks;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Threading;

namespace G3DTools.Views
{
    public partial class ManageControl : UserControl, IWindowControl
    {
        DispatcherTimer _checkCableTimer = new DispatcherTimer(DispatcherPriority.Background);
        /// <summary>
        /// Allows one holder at a time and is shared by the timer tick and the search task.
        /// </summary>
        SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

        public Action<bool> Close { get; set; }

        public ManageControl()
        {
            InitializeComponent();
            _checkCableTimer.Interval = TimeSpan.FromSeconds(1);
            _checkCableTimer.Tick += async (s, e) =>
            {
                // Waits only 10 ms, so a tick that falls during a search is skipped instead of
                // queued behind it.
                if(await _semaphore.WaitAsync(10))
                {
                    if(SensorControlManager.IsConnected())
                    {
                        cableConnectButton.IsEnabled = false;
                    }
                    else
                    {
                        cableConnectButton.IsEnabled = SensorControlManager.CanCableConnect();
                    }
                    _semaphore.Release();
                }
            };
        }

        public void OnShown()
        {
            if (SensorControlManager.IsConnected())
            {
                this.instrumentNameTextBlock.Text = SensorControlManager.GetName();
                this.modelNameTextBlock.Text = SensorControlManager.GetModel();
                this.serialNumberTextBlock.Text = SensorControlManager.GetSerialNumber();
                this.firmwareTextBlock.Text = SensorControlManager.GetFwNumber();
            }

            // 接続中ダイアログ表示中だった場合は接続中ダイアログを表示
            if (SensorControlManager.IsConnecting())
            {
                // If a connection was already in progress, the connecting dialog is shown again,
                // and a true result closes this control.
                if (ViewAdapter.ShowConnecting())
                {
                    Close.Invoke(true);
                }
            }

            _checkCableTimer.Start();
            // Passing nulls works because the handler ignores its arguments.
            OnSearchButtonClick(null, null);
        }

        public void OnClose()
        {
            _checkCableTimer.Stop();
        }

        private async void OnSearchButtonClick(object sender, RoutedEventArgs e)
        {
            StartSearch();
            List<string> tmp = new List<string>();

            // The search runs off the UI thread while holding the semaphore, so no cable check
            // overlaps it, and the list is updated back on the UI thread after the await.
            string[] ssids = await Task.Run(async () =>
            {
                await _semaphore.WaitAsync();
                var result = SensorControlManager.SearchAvailableNetworks();
                _semaphore.Release();
                return result;
            });

            // A null result leaves an empty list; otherwise only SSIDs containing the fixed
            // marker, compared in upper case, are kept.
            if(ssids != null)
            {
                foreach (var s in ssids)
                {
                    if (s.ToUpper().Contains("BRIMETO"))
                    {
                        tmp.Add(s);
                    }
                }
            }

            this.deviceListBox.ItemsSource = tmp;
            StopSearch();
        }

        private void OnDeviceSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            bool isConnected = SensorControlManager.IsConnected();
            // Connect needs no current connection and a selected SSID; disconnect needs only a
            // current connection.
            this.connectButton.IsEnabled = !isConnected && deviceListBox.SelectedItem != null;
            this.disconnectButton.IsEnabled = isConnected;
        }

        private void StartSearch()
        {
            deviceListBox.ItemsSource = null;
            searchButton.IsEnabled = false;
            this.busyRing.IsBusy = true;
            this.busyRingGrid.Visibility = Visibility.Visible;
        }
        private void StopSearch()
        {
            this.busyRingGrid.Visibility = Visibility.Collapsed;
            this.busyRing.IsBusy = false;
            searchButton.IsEnabled = true;
        }

        private void OnConnectClick(object sender, RoutedEventArgs e)
        {
            // The cable timer stays stopped for the whole attempt and restarts only if it fails.
            _checkCableTimer.Stop();
            // The SSID is read on the UI thread before the background connect starts.
            string ssid = (string)deviceListBox.SelectedItem;
            Task.Run(() =>
            {
                SensorControlManager.Connect(ssid);
            });

            if (ViewAdapter.ShowConnecting())
            {
                // The device is recorded only after the connecting dialog reports success.
                SensorDataManager.SetConnectDevice(ssid);
                Close.Invoke(true);
            }
            else
            {
                _checkCableTimer.Start();
                OnSearchButtonClick(null, null);
            }
        }

        private void OnDisconnectClick(object sender, RoutedEventArgs e)
        {
            // Disconnect runs in the background while the disconnecting dialog polls its progress,
            // and this control stays open.
            Task.Run(() =>
            {
                SensorControlManager.Disconnect();
            });
            ViewAdapter.ShowDisconnecting();
        }

        private void OnCableConnectClick(object sender, RoutedEventArgs e)
        {
            // Handles success and failure as OnConnectClick does, but records no device.
            Task.Run(() =>
            {
                SensorControlManager.CableConnect();
            });

            if (ViewAdapter.ShowConnecting())
            {
                Close.Invoke(true);
            }
            else
            {
                _checkCableTimer.Start();
                OnSearchButtonClick(null, null);
            }
        }
    }
}
