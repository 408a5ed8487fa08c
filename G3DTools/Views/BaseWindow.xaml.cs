/*
 * Code-behind for a window that hosts one IWindowControl in contentControl and gives it a title, a
 * draggable surface and a close button. The hosted control gets OnShown after the first render,
 * and OnClose when the close button or InternalClose shuts the window. It can also end the window
 * itself through the Close delegate handed to it in SetUserControl.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace G3DTools.Views
{
    public partial class BaseWindow
    {
        public bool IsDialog { get; set; }

        public BaseWindow()
        {
            InitializeComponent();
        }

        private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove is only valid while the left button is down, so other buttons are ignored.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (IsDialog)
                {
                    DialogResult = false;
                }

                if (contentControl.Content is IWindowControl wc)
                {
                    wc.OnClose();
                }

                Close();

                // This runs after Close, so a hosted LiveControl has already received OnClose
                // before ViewAdapter is told to hide it.
                if (contentControl.Content is LiveControl)
                {
                    ViewAdapter.InternalHideLive();
                }
            });
        }

        public void SetTitle(string title)
        {
            titleTextBlock.Text = title;
        }

        public void HideCloseButton()
        {
            closeButton.Visibility = Visibility.Hidden;
        }

        public void SetUserControl(IWindowControl wc)
        {
            contentControl.Content = wc;
            // This path sets DialogResult to the caller's success flag and closes without calling
            // OnClose.
            wc.Close = isSuccess =>
            {
                if (IsDialog)
                {
                    DialogResult = isSuccess;
                }
                Close();
            };
        }

        internal void InternalClose()
        {
            if (IsDialog)
            {
                DialogResult = false;
            }

            if (contentControl.Content is IWindowControl wc)
            {
                wc.OnClose();
            }

            Close();
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {
            if (contentControl.Content is IWindowControl wc)
            {
                wc.OnShown();
            }
        }
    }
}
