using System.Linq;
using System.Windows;
using G3DTools.Views;

namespace G3DTools
{
    /// <summary>
    /// Shows and hides the views, each hosted in its own <see cref="BaseWindow"/>. Dialogs block
    /// until closed and return true when the view closed with success.
    /// </summary>
    public static class ViewAdapter
    {
        private static BaseWindow _liveWindow;
        private static BaseWindow _bubbleWindow;

        /// <summary>
        /// True while the electronic level (bubble) view is shown.
        /// </summary>
        public static bool IsBubbleShow => _bubbleWindow != null;

        /// <summary>
        /// Instrument information and the list of networks; true once an instrument is connected.
        /// </summary>
        public static bool ShowManage()
        {
            return ShowDialog(CreateWindow(new ManageControl(), "接続管理"));
        }

        /// <summary>
        /// Waits for a connect attempt to end; true when it connected.
        /// </summary>
        public static bool ShowConnecting()
        {
            var window = CreateWindow(new ConnectingControl(), "接続中");
            window.HideCloseButton();
            return ShowDialog(window);
        }

        public static void ShowDisconnecting()
        {
            var window = CreateWindow(new DisconnectingControl(), "切断中");
            window.HideCloseButton();
            ShowDialog(window);
        }

        /// <summary>
        /// The electronic level with the plummet camera; true when the level was accepted.
        /// </summary>
        public static bool ShowBubble()
        {
            _bubbleWindow = CreateWindow(new BubbleControl(), "電子気泡管");
            try
            {
                return ShowDialog(_bubbleWindow);
            }
            finally
            {
                _bubbleWindow = null;
            }
        }

        /// <summary>
        /// The live view, placed where it was last closed; returns when it closes.
        /// </summary>
        public static void ShowLive()
        {
            var location = SensorDataManager.LiveViewLocation;
            _liveWindow = CreateWindow(new LiveControl(), "ライブビュー");
            _liveWindow.WindowStartupLocation = WindowStartupLocation.Manual;
            _liveWindow.Left = location.X;
            _liveWindow.Top = location.Y;
            ShowDialog(_liveWindow);
        }

        /// <summary>
        /// Opened from the live view, beside it; it closes with the live view.
        /// </summary>
        public static void ShowLiveSetting()
        {
            CreateWindow(new LiveSettingControl(), "ライブビュー設定").Show();
        }

        public static void ShowJoystick()
        {
            CreateWindow(new JoystickControl(), "ジョイスティック").Show();
        }

        /// <summary>
        /// Closes the live view; callable from any thread.
        /// </summary>
        public static void HideLive()
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                var window = _liveWindow;
                if (window != null)
                {
                    InternalHideLive();
                    window.InternalClose();
                }
            });
        }

        /// <summary>
        /// Closes the electronic level view; callable from any thread.
        /// </summary>
        public static void HideBubble()
        {
            Application.Current.Dispatcher.Invoke(() => _bubbleWindow?.InternalClose());
        }

        /// <summary>
        /// Called once the live view window is closed: its place is kept for the next time.
        /// </summary>
        internal static void InternalHideLive()
        {
            if (_liveWindow != null)
            {
                SensorDataManager.LiveViewLocation = new Point(_liveWindow.Left, _liveWindow.Top);
                _liveWindow = null;
            }
        }

        private static bool ShowDialog(BaseWindow window)
        {
            window.IsDialog = true;
            return window.ShowDialog() == true;
        }

        /// <summary>
        /// The new window is owned by the active one, so it is centred on it and closes with it.
        /// </summary>
        private static BaseWindow CreateWindow(IWindowControl view, string title)
        {
            var window = new BaseWindow { Owner = Application.Current.Windows.OfType<Window>().FirstOrDefault(x => x.IsActive) };
            window.SetTitle(title);
            window.SetUserControl(view);
            return window;
        }
    }
}
