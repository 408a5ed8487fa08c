/*
 * Asks the user to confirm switching from the current connection to another, showing both names
 * and reporting OK as true and Cancel as false through Close.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace G3DTools.Views
{
    public partial class ConfirmControl : UserControl, IWindowControl
    {
        public Action<bool> Close { get; set; }
        
        public ConfirmControl(string from, string to)
        {
            InitializeComponent();

            this.fromTextBlock.Text = "接続中：" + from;
            this.toTextBlock.Text = "接続先：" + to;
        }

        public void OnShown()
        {
        }

        public void OnClose()
        {
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            Close.Invoke(true);
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            Close.Invoke(false);
        }
    }
}
