/*
 * A button that forwards left mouse presses and releases to two commands. It captures the mouse
 * between them, so the release reaches it even if the pointer leaves the control. Its mouse
 * handlers are hooked up lazily: the property-changed callbacks attach the shared static handlers
 * when a command is assigned and detach them when the command is set to null. Each handler reads
 * the command and CommandParameter from the sender when the event fires, so a rebound command
 * takes effect on the next press.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace G3DTools.Controls
{
    public class JoystickDrawer : Button
    {
        /// <summary>
        /// Defaults to JoystickDrawMode.Up when not set.
        /// </summary>
        public static readonly DependencyProperty DrawModeProperty =
            DependencyProperty.Register(
                "DrawMode", 
                typeof(JoystickDrawMode), 
                typeof(JoystickDrawer),
                new PropertyMetadata(JoystickDrawMode.Up));

        public JoystickDrawMode DrawMode
        {
            get
            {
                return (JoystickDrawMode) GetValue(DrawModeProperty);
            }
            set { SetValue(DrawModeProperty, value); }
        }

        public static readonly DependencyProperty MouseDownCommandProperty =
            DependencyProperty.Register(
                "MouseDownCommand",
                typeof(ICommand), 
                typeof(JoystickDrawer),
                new PropertyMetadata(null, OnMouseDownCommandPropertyChangedCallback));

        public ICommand MouseDownCommand
        {
            get
            {
                return (ICommand) GetValue(MouseDownCommandProperty);
            }
            set { SetValue(MouseDownCommandProperty, value); }
        }

        public static readonly DependencyProperty MouseUpCommandProperty =
            DependencyProperty.Register(
                "MouseUpCommand",
                typeof(ICommand), 
                typeof(JoystickDrawer),
                new PropertyMetadata(null, OnMouseUpCommandPropertyChangedCallback));

        public ICommand MouseUpCommand
        {
            get
            {
                return (ICommand) GetValue(MouseUpCommandProperty);
            }
            set { SetValue(MouseUpCommandProperty, value); }
        }

        /// <summary>
        /// The handlers are static, so the same delegate instance can be removed again when the
        /// command is cleared.
        /// </summary>
        private static void OnMouseDownCommandPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var self = (JoystickDrawer) d;
            if (e.NewValue == null)
            {
                self.PreviewMouseDown -= OnPreviewMouseDown;
            }
            else
            {
                self.PreviewMouseDown += OnPreviewMouseDown;
            }
        }

        private static void OnMouseUpCommandPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var self = (JoystickDrawer) d;
            if (e.NewValue == null)
            {
                self.PreviewMouseUp -= OnPreviewMouseUp;
            }
            else
            {
                self.PreviewMouseUp += OnPreviewMouseUp;
            }
        }

        private static void OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (!(sender is JoystickDrawer joystick)) return;

            var cmd = joystick.MouseDownCommand;
            var param = joystick.CommandParameter;
            // Right and middle clicks, a null command, or a command whose CanExecute is false
            // leave the event untouched and take no capture.
            if (e.ChangedButton == MouseButton.Left && cmd != null && cmd.CanExecute(param))
            {
                cmd.Execute(param);
                // Marking the event handled stops it from travelling further along the route, so
                // the button's own press handling does not run; the capture then sends the later
                // release to this control.
                e.Handled = true;
                joystick.CaptureMouse();
            }
        }

        private static void OnPreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (!(sender is JoystickDrawer joystick)) return;

            var cmd = joystick.MouseUpCommand;
            var param = joystick.CommandParameter;
            if (e.ChangedButton == MouseButton.Left && cmd != null && cmd.CanExecute(param))
            {
                cmd.Execute(param);
                e.Handled = true;
                // Capture is released only when the up command actually ran, mirroring the down
                // handler.
                joystick.ReleaseMouseCapture();
            }
        }
    }
}
