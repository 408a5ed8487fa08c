using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace G3DTools.Controls
{
    /// <summary>
    /// Ring that turns while <see cref="IsBusy"/> is true and is hidden otherwise.
    /// </summary>
    public class BusyRing : Canvas
    {
        public static readonly DependencyProperty IsBusyProperty = DependencyProperty.Register("IsBusy", typeof(bool), typeof(BusyRing),
            new PropertyMetadata(false, OnIsBusyChangedCallback));

        /// <summary>
        /// The pivot (16,16) is the centre of the 32×32 ring, so it spins in place instead of
        /// around its corner.
        /// </summary>
        private readonly RotateTransform _rotate = new RotateTransform(0, 16, 16);

        public bool IsBusy
        {
            get { return (bool)GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }

        public BusyRing()
        {
            Width = 32;
            Height = 32;
            // Hidden, not Collapsed, so the 32-pixel space stays reserved and the layout does not
            // shift when IsBusy toggles.
            Visibility = Visibility.Hidden;
            // Dash lengths are in stroke widths: at thickness 4 they are 8-pixel dashes with
            // 4-pixel gaps, which make the turning visible.
            Children.Add(new Ellipse
            {
                Width = 32,
                Height = 32,
                Stroke = Brushes.DimGray,
                StrokeThickness = 4,
                StrokeDashArray = new DoubleCollection { 2, 1 },
                RenderTransform = _rotate
            });
        }

        private static void OnIsBusyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ring = (BusyRing)d;
            if ((bool)e.NewValue)
            {
                ring.Visibility = Visibility.Visible;
                ring._rotate.BeginAnimation(RotateTransform.AngleProperty,
                    new DoubleAnimation(0, 360, TimeSpan.FromSeconds(1)) { RepeatBehavior = RepeatBehavior.Forever });
            }
            else
            {
                // Passing null removes the animation, so the angle falls back to its base value of
                // 0.
                ring._rotate.BeginAnimation(RotateTransform.AngleProperty, null);
                ring.Visibility = Visibility.Hidden;
            }
        }
    }
}
