using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace G3DTools.Controls
{
    /// <summary>
    /// Dial that shows <see cref="Angle"/> (radians, clockwise from the top) with a needle. A click on
    /// the dial marks the angle clicked and runs <see cref="Command"/> with it; the mark stays until
    /// <see cref="IsCompleted"/> is set.
    /// </summary>
    public class Protractor : Canvas
    {
        public static readonly DependencyProperty AngleProperty = DependencyProperty.Register("Angle", typeof(double), typeof(Protractor),
            new PropertyMetadata(0.0, OnAngleChangedCallback));

        public static readonly DependencyProperty IsCompletedProperty = DependencyProperty.Register("IsCompleted", typeof(bool), typeof(Protractor),
            new PropertyMetadata(true, OnIsCompletedChangedCallback));

        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(Protractor));

        /// <summary>
        /// Radius of the dial in pixels.
        /// </summary>
        protected const double Radius = 60;

        private readonly Line _needle = new Line { Stroke = Brushes.Black, StrokeThickness = 2 };
        private readonly Line _mark = new Line { Stroke = Brushes.Orange, StrokeThickness = 2, Visibility = Visibility.Hidden };

        public double Angle
        {
            get { return (double)GetValue(AngleProperty); }
            set { SetValue(AngleProperty, value); }
        }

        /// <summary>
        /// False while a turn to the clicked angle runs; setting it true removes the mark.
        /// </summary>
        public bool IsCompleted
        {
            get { return (bool)GetValue(IsCompletedProperty); }
            set { SetValue(IsCompletedProperty, value); }
        }

        /// <summary>
        /// Run with the clicked angle (double) as its parameter.
        /// </summary>
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public Protractor()
        {
            Width = Radius * 2;
            Height = Radius * 2;
            // Transparent rather than null, so a click anywhere on the dial is caught.
            Background = Brushes.Transparent;
            Children.Add(CreateDial());
            Children.Add(_mark);
            Children.Add(_needle);
            MouseLeftButtonDown += OnMouseLeftButtonDown;
            SetDirection(_needle, ToDirection(Angle));
        }

        /// <summary>
        /// The dial's outline.
        /// </summary>
        protected virtual Shape CreateDial()
        {
            return new Ellipse { Width = Radius * 2, Height = Radius * 2, Stroke = Brushes.Gray, StrokeThickness = 1 };
        }

        /// <summary>
        /// Direction on the dial, clockwise from the top, of an <see cref="Angle"/> value.
        /// </summary>
        protected virtual double ToDirection(double angle)
        {
            return angle;
        }

        private static void OnAngleChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var protractor = (Protractor)d;
            protractor.SetDirection(protractor._needle, protractor.ToDirection((double)e.NewValue));
        }

        private static void OnIsCompletedChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((Protractor)d)._mark.Visibility = (bool)e.NewValue ? Visibility.Hidden : Visibility.Visible;
        }

        private void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var p = e.GetPosition(this);
            var direction = Math.Atan2(p.X - Radius, Radius - p.Y);
            if (direction < 0)
            {
                direction += Math.PI * 2;
            }

            SetDirection(_mark, direction);
            IsCompleted = false;
            if (Command != null && Command.CanExecute(direction))
            {
                Command.Execute(direction);
            }
        }

        private void SetDirection(Line line, double direction)
        {
            line.X1 = Radius;
            line.Y1 = Radius;
            line.X2 = Radius + Radius * Math.Sin(direction);
            line.Y2 = Radius - Radius * Math.Cos(direction);
        }
    }
}
