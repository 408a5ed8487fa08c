/*
 * Turns mouse, touch and manipulation input on a transparent canvas into three bindable commands.
 * A press (Down) records the start point, and movement (Move) latches a moved flag once the
 * pointer travels more than 20 units. The release (Up) then executes SwipeCommand with the
 * displacement or TapCommand with the release point, and clears all gesture state. Pinch
 * manipulation and the mouse wheel both execute PinchCommand with +1 or -1. A 250 ms one-shot
 * timer, started after an executed tap, swipe or pinch, blocks further swipes and pinches while it
 * runs; taps and the wheel ignore it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace G3DTools.Controls
{
    /// <summary>
    /// an Canvas that can trapping gesture and mouse events, 
    /// and it's can convert to commands.
    /// ジェスチャやマウスイベントをトラップし、それをコマンドに変換できる
    /// </summary>
    public class GestureCanvas : Canvas
    {
        #region 宣言

        /// <summary>
        /// Each command defaults to null and is executed only when it is set and its CanExecute
        /// returns true for the same parameter that is then passed to Execute.
        /// </summary>
        public static readonly DependencyProperty TapCommandProperty = DependencyProperty.Register("TapCommand", typeof(ICommand), typeof(GestureCanvas), new PropertyMetadata(null));

        public static readonly DependencyProperty SwipeCommandProperty = DependencyProperty.Register("SwipeCommand", typeof(ICommand), typeof(GestureCanvas), new PropertyMetadata(null));

        public static readonly DependencyProperty PinchCommandProperty = DependencyProperty.Register("PinchCommand", typeof(ICommand), typeof(GestureCanvas), new PropertyMetadata(null));
        #endregion

        #region フィールド

        /// <summary>
        /// Latches to true once a press has travelled beyond 20 units; cleared on each Down and
        /// each Up.
        /// </summary>
        private bool _isMoved;

        /// <summary>
        /// True from a Down until the Up that ends it.
        /// </summary>
        private bool _inDrag;

        /// <summary>
        /// Set after one pinch step fires, so the rest of that manipulation emits nothing, and the
        /// release produces no tap or swipe, until Up clears it.
        /// </summary>
        private bool _inManipulation;

        /// <summary>
        /// Guards against re-entry while PinchCommand runs from a wheel event.
        /// </summary>
        private bool _isWheeling;

        /// <summary>
        /// Starts at 1.0, so the first pinch needs the same change in each direction as later
        /// pinches do after the reset.
        /// </summary>
        private double _zoomIncrement = 1.0;

        /// <summary>
        /// Used as a lock-out flag. IsEnabled stays true from Start until the first Tick, which
        /// stops the timer, so each Start opens a single 250 ms window.
        /// </summary>
        private DispatcherTimer _gestureDisableTimer = new DispatcherTimer(DispatcherPriority.Background);

        /// <summary>
        /// Null between gestures; Up checks it so that a release without a matching press does
        /// nothing.
        /// </summary>
        private Melvovex.Xyz _downPoint;
        #endregion

        #region 公開プロパティ

        public ICommand TapCommand
        {
            get { return (ICommand)GetValue(TapCommandProperty); }
            set { SetValue(TapCommandProperty, value); }
        }

        public ICommand SwipeCommand
        {
            get { return (ICommand)GetValue(SwipeCommandProperty); }
            set { SetValue(SwipeCommandProperty, value); }
        }

        public ICommand PinchCommand
        {
            get { return (ICommand)GetValue(PinchCommandProperty); }
            set { SetValue(PinchCommandProperty, value); }
        }

        /// <summary>
        /// The accumulated change needed for one pinch step: _zoomIncrement must rise above 1.7 or
        /// fall below 0.3.
        /// </summary>
        private double _zoomThreashold = 0.7;

        #endregion

        #region コンストラクタ
        public GestureCanvas()
            : base()
        {
            // A transparent brush, rather than a null background, lets empty areas of the canvas
            // receive mouse and touch hits.
            Background = new SolidColorBrush(Color.FromArgb(0, 0, 0, 0));
            // Required for the Manipulation events below to be raised from touch input.
            IsManipulationEnabled = true;
            MouseDown += OnMouseDown;
            MouseMove += OnMouseMove;
            MouseUp += OnMouseUp;
            MouseWheel += OnMouseWheel;
            TouchDown += OnTouchDown;
            TouchMove += OnTouchMove;
            TouchUp += OnTouchUp;
            ManipulationStarting += OnManipulationStarting;
            ManipulationDelta += OnManipulationDelta;

            // Tick only stops the timer, so the timer carries no action of its own beyond marking
            // the lock-out window.
            _gestureDisableTimer.Interval = TimeSpan.FromMilliseconds(250);
            _gestureDisableTimer.Tick += (s, e) =>
            {
                _gestureDisableTimer.Stop();
            };
        }

        ~GestureCanvas()
        {
            MouseDown -= OnMouseDown;
            MouseMove -= OnMouseMove;
            MouseUp -= OnMouseUp;
            TouchDown -= OnTouchDown;
            TouchMove -= OnTouchMove;
            TouchUp -= OnTouchUp;
            ManipulationStarting -= OnManipulationStarting;
            ManipulationDelta -= OnManipulationDelta;
        }

        #endregion

        #region 処理
        private void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            Point p = e.GetPosition(this);
            Down(new Melvovex.Xyz(p.X, p.Y, 0.0));
            // Capture keeps move and up events coming to this canvas after the pointer leaves it.
            // The move and up handlers act only while this canvas holds the capture.
            CaptureMouse();
        }

        private void OnTouchDown(object sender, TouchEventArgs e)
        {
            Point up = e.GetTouchPoint(this).Position;
            Down(new Melvovex.Xyz(up.X, up.Y, 0.0));
            CaptureTouch(e.TouchDevice);
        }

        private void Down(Melvovex.Xyz point)
        {
            // A new press resets the moved flag, so each gesture is classified on its own.
            _downPoint = point;
            _inDrag = true;
            _isMoved = false;
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (e.MouseDevice.Captured == this)
            {
                Point p = e.GetPosition(this);
                Move(new Melvovex.Xyz(p.X, p.Y, 0.0));
            }
        }

        private void OnTouchMove(object sender, TouchEventArgs e)
        {
            if (e.TouchDevice.Captured == this)
            {
                Point up = e.GetTouchPoint(this).Position;
                Move(new Melvovex.Xyz(up.X, up.Y, 0.0));
            }
        }

        private void Move(Melvovex.Xyz point)
        {
            if (_inDrag && !_isMoved)
            {
                // This is the Euclidean distance from the press point. A move from (0, 0) to (15,
                // 15) is about 21.2 and marks the gesture as moved, while (10, 10) at about 14.1
                // does not. Once the flag is set it is not checked again, so returning close to
                // the start still counts as a swipe.
                if (Math.Sqrt(Math.Pow(_downPoint.X - point.X, 2.0) + Math.Pow(_downPoint.Y - point.Y, 2.0)) > 20.0)
                {
                    _isMoved = true;
                }
            }
        }

        private void OnMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (e.MouseDevice.Captured == this)
            {
                Point p = e.GetPosition(this);
                Up(new Melvovex.Xyz(p.X, p.Y, 0.0));
            }
            // Capture is released whether or not Up ran.
            ReleaseMouseCapture();
        }

        private void OnTouchUp(object sender, TouchEventArgs e)
        {
            if (e.TouchDevice.Captured == this)
            {
                Point up = e.GetTouchPoint(this).Position;
                Up(new Melvovex.Xyz(up.X, up.Y, 0.0));
            }
            ReleaseTouchCapture(e.TouchDevice);
        }

        private void Up(Melvovex.Xyz point)
        {
            // A tap or swipe is considered only when no pinch step fired during this press.
            if (_downPoint != null)
            {
                if (_inManipulation == false)
                {
                    if (_inDrag == true)
                    {
                        // A movement within the 250 ms lock-out is ignored and is not executed
                        // as a tap at the release point.
                        if (_isMoved == true && _gestureDisableTimer.IsEnabled == false)
                        {
                            // The swipe parameter is the displacement from press to release, not
                            // an absolute point: a press at (100, 50) and release at (40, 60) give
                            // (-60, 10).
                            double x = point.X - _downPoint.X;
                            double y = point.Y - _downPoint.Y;
                            Melvovex.Xyz swipePoint = new Melvovex.Xyz(x, y, 0.0);
                            if (SwipeCommand != null)
                            {
                                if (SwipeCommand.CanExecute(swipePoint) == true)
                                {
                                    SwipeCommand.Execute(swipePoint);
                                    _gestureDisableTimer.Start();
                                }
                            }
                        }
                        else if (_isMoved == false)
                        {
                            if (TapCommand != null)
                            {
                                // The tap parameter is the release point in canvas coordinates.
                                if (TapCommand.CanExecute(point) == true)
                                {
                                    TapCommand.Execute(point);
                                    _gestureDisableTimer.Start();
                                }
                            }
                        }
                    }
                }
            }
            // State is cleared after every Up, whichever command, if any, ran.
            _inDrag = false;
            _isMoved = false;
            _inManipulation = false;
            _downPoint = null;
        }
        #endregion

        #region イベント処理

        private void OnManipulationStarting(object sender, ManipulationStartingEventArgs e)
        {
            // Makes manipulation deltas relative to this canvas.
            e.ManipulationContainer = this;
        }

        private void OnManipulationDelta(object sender, ManipulationDeltaEventArgs e)
        {
            if (_inManipulation == true)
            {
                return;
            }

            // Get the scale from manipulation
            Vector scale = e.DeltaManipulation.Scale;
            // Pure translation deltas keep Scale at (1, 1) and are skipped; both axes must change
            // for a delta to count.
            if (scale.X != 1 && scale.Y != 1)
            {
                if (_gestureDisableTimer.IsEnabled == false)
                {
                    // For a uniform scale s the vector length is s·√2, so this adds 1 - s:
                    // shrinking deltas push the sum up and growing ones pull it down. For example,
                    // four deltas of scale 1.2 take it from 1.0 to about 0.2, below 0.3, which
                    // executes +1.
                    _zoomIncrement += 1.0 - e.DeltaManipulation.Scale.Length / Math.Sqrt(2);

                    // Above 1.7 the fingers have closed far enough to emit -1. The accumulator
                    // resets to 1.0 whether or not the command runs.
                    if (_zoomIncrement > 1.0 + _zoomThreashold)
                    {
                        _zoomIncrement = 1.0;
                        if (PinchCommand != null)
                        {
                            if (PinchCommand.CanExecute(-1) == true)
                            {
                                PinchCommand.Execute(-1);
                                _gestureDisableTimer.Start();
                            }
                        }
                        _inManipulation = true;
                    }
                    else if (_zoomIncrement < 1.0 - _zoomThreashold)
                    {
                        _zoomIncrement = 1.0;
                        if (PinchCommand != null)
                        {
                            if (PinchCommand.CanExecute(1) == true)
                            {
                                PinchCommand.Execute(1);
                                _gestureDisableTimer.Start();
                            }
                        }
                        _inManipulation = true;
                    }
                }
            }
        }

        /// <summary>
        /// Each wheel event emits one pinch step, +1 for a positive Delta and -1 for zero or
        /// negative, regardless of the size of Delta.
        /// </summary>
        private void OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (_isWheeling == false)
            {
                _isWheeling = true;
                if (PinchCommand != null)
                {
                    if (PinchCommand.CanExecute(e.Delta > 0 ? 1 : -1) == true)
                    {
                        PinchCommand.Execute(e.Delta > 0 ? 1 : -1);
                    }
                }
                _isWheeling = false;
            }
        }
        #endregion
    }
}
