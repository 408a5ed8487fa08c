/*
 * Turns a button into a press-and-hold control. A press arms a 250 ms one-shot timer, and if the
 * button is still held when it ticks, LongPressStartCommand runs; the release that follows then
 * runs LongPressEndCommand. A shorter press only stops the timer, which leaves just the ordinary
 * Command of the button to fire. _handled is set by the tick and cleared on each press, and it
 * tells the release handler which of the two cases happened.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace G3DTools.Controls
{
    public class ArrowButton : Button
    {
        /// <summary>
        /// One-shot: the tick handler stops the timer, so at most one start command runs per press.
        /// </summary>
        private DispatcherTimer _longPressTimer;
        /// <summary>
        /// True only once the timer has ticked during the current press; it is reset on every mouse
        /// down.
        /// </summary>
        private bool _handled;

        public static readonly DependencyProperty LongPressStartCommandProperty =
            DependencyProperty.Register("LongPressStartCommand", typeof(ICommand), typeof(ArrowButton));

        public ICommand LongPressStartCommand
        {
            get
            {
                return (ICommand) GetValue(LongPressStartCommandProperty);
            }
            set { SetValue(LongPressStartCommandProperty, value); }
        }

        public static readonly DependencyProperty LongPressEndCommandProperty =
            DependencyProperty.Register("LongPressEndCommand", typeof(ICommand), typeof(ArrowButton));

        public ICommand LongPressEndCommand
        {
            get
            {
                return (ICommand) GetValue(LongPressEndCommandProperty);
            }
            set { SetValue(LongPressEndCommandProperty, value); }
        }

        public ArrowButton()
        {
            PreviewMouseDown += LongPressButton_PreviewMouseDown;
            PreviewMouseUp += LongPressButton_PreviewMouseUp;

            _longPressTimer = new DispatcherTimer
            {
                Interval = TimeSpan.FromMilliseconds(250)
            };

            _longPressTimer.Tick += LongPressTimer_Tick;
        }

        ~ArrowButton()
        {
            PreviewMouseDown -= LongPressButton_PreviewMouseDown;
            PreviewMouseUp -= LongPressButton_PreviewMouseUp;
        }

        /// <summary>
        /// Preview events fire for any mouse button, and the timer is armed only when a start
        /// command is set.
        /// </summary>
        private void LongPressButton_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            _handled = false;
            if (LongPressStartCommand != null)
            {
                _longPressTimer.Start();
            }
        }

        private void LongPressButton_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (LongPressStartCommand != null)
            {
                _longPressTimer.Stop();
                // This guard keeps a quick click from sending the end command when no start
                // command ran.
                if (_handled)
                {
                    if (LongPressEndCommand != null && LongPressEndCommand.CanExecute(CommandParameter))
                    {
                        LongPressEndCommand?.Execute(CommandParameter);
                    }
                }
            }
        }

        private void LongPressTimer_Tick(object sender, EventArgs e)
        {
            _longPressTimer.Stop();
            _handled = true;

            if (LongPressStartCommand != null && LongPressStartCommand.CanExecute(CommandParameter))
            {
                LongPressStartCommand?.Execute(CommandParameter);
            }
        }
    }
}
