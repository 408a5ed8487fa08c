/*
 * Code-behind for a live camera view that steers and zooms a sensor through SensorControlManager.
 * Frames arrive through the NotifyVisionStreamData callback, are marshalled to the UI thread, and
 * redraw the image and crosshair. The constructor wires gestures on gestureCanvas and the four
 * ArrowButtons to commands, and OnClose unwires them. A short arrow click nudges the view by a
 * small angle, while a held arrow starts continuous joystick motion that StopJoystick ends on
 * release. _currentZoom mirrors the sensor's zoom level, and UpdateState repaints the zoom
 * controls from it after every successful change.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using G3DTools.Controls;
using Melvovex.Calc;
using Melvovex;
using MessageDefine;

namespace G3DTools.Views
{
    public partial class LiveControl : IWindowControl
    {
        /// <summary>
        /// StartJoystick sets this when a long press begins. OnePixelMoveAction clears it, and it
        /// tells that method to skip the click that ends the same press.
        /// </summary>
        private bool _isStarted;

        public Action<bool> Close { get; set; }

        /// <summary>
        /// Starts at 1 but is overwritten from the sensor in the constructor; after that it changes
        /// only when ChangeZoom reports success.
        /// </summary>
        private int _currentZoom = 1;
        /// <summary>
        /// Runs with a 1-second interval and stops itself on its first tick. OnePixelMoveAction
        /// restarts it on every nudge, so IsEnabled stays true until a full second passes with no
        /// nudge.
        /// </summary>
        private readonly DispatcherTimer _disableVisionMoveTimer = new DispatcherTimer(DispatcherPriority.Background);

        public LiveControl()
        {
            InitializeComponent();

            // Any joystick motion already running is stopped before the view takes control.
            SensorControlManager.StopJoystick();

            _currentZoom = SensorControlManager.GetZoomLevel();
            UpdateState();

            SensorControlManager.NotifyVisionStreamData = data =>
            {
                // Invoke blocks the calling thread until the frame is drawn, because the image and
                // transforms belong to the UI thread; null frames are skipped.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    if (data != null)
                    {
                        captureImage.Source = data.ToBitmapImage();
                        CalcCrosshair(data);
                    }
                });
            };

            var tapCommand = new SyncCommand<Xyz>(OnTapAction);
            var swipeCommand = new SyncCommand<Xyz>(OnSwipeAction);
            var pinchCommand = new SyncCommand<int>(OnPinchAction);
            var onePixelMove = new SyncCommand<TurnTo>(OnePixelMoveAction);
            var startJoystick = new SyncCommand<TurnTo>(StartJoystick);
            var stopJoystick = new SyncCommand(StopJoystick);

            gestureCanvas.TapCommand = tapCommand;
            gestureCanvas.SwipeCommand = swipeCommand;
            gestureCanvas.PinchCommand = pinchCommand;

            // All four arrows share the same commands and differ only in CommandParameter, which
            // ArrowButton passes to both its click command and its long-press commands.
            upArrow.Command = onePixelMove;
            upArrow.CommandParameter = TurnTo.Up;
            upArrow.LongPressStartCommand = startJoystick;
            upArrow.LongPressEndCommand = stopJoystick;

            rightArrow.Command = onePixelMove;
            rightArrow.CommandParameter = TurnTo.Right;
            rightArrow.LongPressStartCommand = startJoystick;
            rightArrow.LongPressEndCommand = stopJoystick;

            leftArrow.Command = onePixelMove;
            leftArrow.CommandParameter = TurnTo.Left;
            leftArrow.LongPressStartCommand = startJoystick;
            leftArrow.LongPressEndCommand = stopJoystick;

            downArrow.Command = onePixelMove;
            downArrow.CommandParameter = TurnTo.Down;
            downArrow.LongPressStartCommand = startJoystick;
            downArrow.LongPressEndCommand = stopJoystick;

            _disableVisionMoveTimer.Interval = TimeSpan.FromSeconds(1.0);
            _disableVisionMoveTimer.Tick += (s, e) =>
            {
                _disableVisionMoveTimer.Stop();
            };
        }

        public void OnShown()
        {
        }

        public void OnClose()
        {
            _disableVisionMoveTimer.Stop();

            // Setting the long-press start commands to null also stops ArrowButton from arming its
            // timer on any later press.
            gestureCanvas.TapCommand = null;
            gestureCanvas.SwipeCommand = null;
            gestureCanvas.PinchCommand = null;

            upArrow.Command = null;
            upArrow.LongPressStartCommand = null;
            upArrow.LongPressEndCommand = null;

            rightArrow.Command = null;
            rightArrow.LongPressStartCommand = null;
            rightArrow.LongPressEndCommand = null;

            leftArrow.Command = null;
            leftArrow.LongPressStartCommand = null;
            leftArrow.LongPressEndCommand = null;

            downArrow.Command = null;
            downArrow.LongPressStartCommand = null;
            downArrow.LongPressEndCommand = null;

            // ジョイスティックを止めておく
            SensorControlManager.StopJoystick();

            // 最後に
            SensorControlManager.NotifyVisionStreamData = null;
        }

        private void OnZoomInClick(object sender, RoutedEventArgs e)
        {
            // Does nothing at the maximum level. Otherwise it asks for one level up and updates
            // the local copy only on success, so a failed request leaves the buttons unchanged.
            if (_currentZoom != SensorControlManager.GetMaxZoomLevel())
            {
                var isSucceeded = SensorControlManager.ChangeZoom(_currentZoom + 1);
                if (isSucceeded)
                {
                    _currentZoom++;
                    UpdateState();
                }
            }
        }

        private void OnZoomOutClick(object sender, RoutedEventArgs e)
        {
            if (_currentZoom != SensorControlManager.GetMinZoomLevel())
            {
                var isSucceeded = SensorControlManager.ChangeZoom(_currentZoom - 1);
                if (isSucceeded)
                {
                    _currentZoom--;
                    UpdateState();
                }
            }
        }

        private void OnDirectZoomClick(object sender, RoutedEventArgs e)
        {
            if (sender is ToggleButton toggleButton)
            {
                // A click toggles a ToggleButton, so forcing it back to checked keeps a click on
                // the current level from unchecking it. The target level is the integer in Tag;
                // for example, Tag "3" requests level 3.
                toggleButton.IsChecked = true;
                var newZoom = int.Parse((string)toggleButton.Tag);
                if (_currentZoom != newZoom)
                {
                    var isSucceeded = SensorControlManager.ChangeZoom(newZoom);
                    if (isSucceeded)
                    {
                        _currentZoom = newZoom;
                        UpdateState();
                    }
                }
            }
        }

        private void OnTapAction(Xyz point)
        {
            SensorControlManager.TurnToPixel(point.X / 512, point.Y / 384);
        }

        private void OnSwipeAction(Xyz point)
        {
            // The offset is measured from the point (256, 192), which is half of 512 by 384, and
            // its sign is reversed. A point left of that centre therefore gives a positive
            // horizontal value.
            SensorControlManager.TurnToPixel((256 - point.X) / 512, (192 - point.Y) / 384);
        }

        private void OnPinchAction(int pinch)
        {
            // Reads the level from the sensor rather than from _currentZoom. A pinch value of 1
            // zooms in, any other value zooms out, and levels outside the min–max range are
            // ignored.
            var nextZoom = SensorControlManager.GetZoomLevel() + (pinch == 1 ? 1 : -1);
            if ((nextZoom >= SensorControlManager.GetMinZoomLevel() && nextZoom <= SensorControlManager.GetMaxZoomLevel()))
            {
                var isSucceeded = SensorControlManager.ChangeZoom(nextZoom);
                if (isSucceeded)
                {
                    _currentZoom = nextZoom;
                    UpdateState();
                }
            }
        }

        private void OnePixelMoveAction(TurnTo to)
        {
            if (_isStarted)
            {
                // 鏡筒画像を少量動かす機能（この機能）と
                // 鏡筒画像を動かす、四角ボタンを長押しする機能（ジョイスティック機能）が
                // 共有するコマンドで、ジョイスティック機能でコマンドを発動する条件の参照に使っている。
                //
                // 鏡筒画像を少量動かす機能で長押しが見つかれば、次の鏡筒画像を少量動かす機能の発動を断念するための
                // フラグを立ててこのフラグを見るようにした。

                _isStarted = false;
                return;
            }

            // ジョイスティック操作をしたら、1秒固定しておく。
            if (_disableVisionMoveTimer.IsEnabled == false)
            {
                _disableVisionMoveTimer.Start();
            }
            else
            {
                _disableVisionMoveTimer.Stop();
                _disableVisionMoveTimer.Start();
            }

            var h = 0.0;
            var v = 0.0;
            var horizontalFieldOfView = SensorControlManager.GetHorizontalFieldOfView();
            var verticalFieldOfView = SensorControlManager.GetVerticalFieldOfView();
            var isFlipped = SensorControlManager.IsFlipped();
            // The step is the field of view divided by 512 horizontally or 384 vertically; for
            // example, a horizontal field of view of 0.512 gives a step of 0.001. When the sensor
            // reports a flipped image, the vertical step changes sign, so Up and Down swap their
            // vertical direction.
            var singlePixelHa = horizontalFieldOfView / 512;
            var singlePixelVa = (isFlipped ? -1 : 1) * verticalFieldOfView / 384;


            switch (to)
            {
                case TurnTo.Up:
                    v = -singlePixelVa;
                    break;
                case TurnTo.Right:
                    h = singlePixelHa;
                    break;
                case TurnTo.Down:
                    v = +singlePixelVa;
                    break;
                case TurnTo.Left:
                    h = -singlePixelHa;
                    break;
            }

            // Only one axis moves per call: left and right return after the horizontal turn, so
            // the vertical branch runs only for up and down.
            if (to == TurnTo.Left || to == TurnTo.Right)
            {
                SensorControlManager.TurnToHorizontal(Sensor.SensorDataManager.Ha + h);
                return;
            }

            if (to == TurnTo.Up || to == TurnTo.Down)
            {
                SensorControlManager.TurnToVertical(Sensor.SensorDataManager.Va + v);
            }
         }

        private void StartJoystick(TurnTo to)
        {
            _isStarted = true;

            // Speed is a quarter of the maximum, halved again for each zoom level above 1. At
            // level 3, for example, it is maximum / 4 / 4, a sixteenth of the maximum.
            var trackSpeedMaximum = SensorControlManager.GetTrackSpeedMaximum() / 4 / Math.Pow(2, SensorControlManager.GetZoomLevel() - 1);

            switch (to)
            {
                case TurnTo.Up:
                    SensorControlManager.StartJoystickUp(trackSpeedMaximum);
                    break;
                case TurnTo.Right:
                    SensorControlManager.StartJoystickRight(trackSpeedMaximum);
                    break;
                case TurnTo.Down:
                    SensorControlManager.StartJoystickDown(trackSpeedMaximum);
                    break;
                case TurnTo.Left:
                    SensorControlManager.StartJoystickLeft(trackSpeedMaximum);
                    break;
            }
        }

        private void StopJoystick()
        {
            var result = false;
            // Calls StopJoystick repeatedly until it reports success, leaving early once the
            // turning state reads EM_TURNING_NOTTURNING.
            while (!result)
            {
                result = SensorControlManager.StopJoystick();
                if (SensorControlManager.GetTurningState() == em_TurningState.EM_TURNING_NOTTURNING)
                {
                    break;
                }
            }
        }

        private void OnMinus90Click(object sender, RoutedEventArgs e)
        {
            // Offsets the current Ha by π/2; the plus and 180 handlers below add π/2 and π in the
            // same way.
            SensorControlManager.TurnToHorizontal(Sensor.SensorDataManager.Ha - (Math.PI / 2));
        }

        private void OnPlus90Click(object sender, RoutedEventArgs e)
        {
            SensorControlManager.TurnToHorizontal(Sensor.SensorDataManager.Ha + (Math.PI / 2));
        }

        private void On180Click(object sender, RoutedEventArgs e)
        {
            SensorControlManager.TurnToHorizontal(Sensor.SensorDataManager.Ha + Math.PI);
        }

        private void OnFaceClick(object sender, RoutedEventArgs e)
        {
            SensorControlManager.ChangeFace();
        }

        private void CalcCrosshair(VisionStreamData data)
        {
            // The crosshair flags and styling are refreshed on every frame, even when the frame
            // carries no beam position.
            crosshair.IsFlip = data.IsFlipped;
            crosshair.IsLocked = data.IsLocked;
            crosshair.IsPrism = data.IsPrism;
            crosshair.CrosshairWeight = SensorDataManager.CrosshairWeight;
            crosshair.CrosshairLength = SensorDataManager.CrosshairLength;
            crosshair.CrosshairSize = SensorDataManager.CrosshairSize;

            var a = data.TelescopeBeam;
            if (a == null)
            {
                return;
            }

            // The beam coordinates are fractions scaled by 512 and 384. If either one is NaN,
            // every transform keeps its previous value.
            if (!double.IsNaN(a[0]) && !double.IsNaN(a[1]))
            {
                const double crosshairMargin = 140;
                var delta_x = 0.0;
                var delta_y = 0.0;

                // In centering mode the crosshair stays at (256, 192), and the image, its backing
                // and the gesture layer shift the other way instead. For example, a[0] = 0.75
                // gives delta_x = -(0.25 × 512) = -128.
                if (SensorDataManager.IsCentering)
                {
                    crosshairTransform.X = 256 - crosshairMargin;
                    crosshairTransform.Y = 192 - crosshairMargin;

                    delta_x = -(a[0] - 0.5) * 512;
                    delta_y = -(a[1] - 0.5) * 384;
                }
                else
                {
                    // The crosshair is offset by the 140 margin; for example, a[0] = 0.75 gives
                    // 0.75 × 512 − 140 = 244.
                    crosshairTransform.X = (a[0] * 512) - crosshairMargin;
                    crosshairTransform.Y = (a[1] * 384) - crosshairMargin;
                }

                // Outside centering mode the deltas stay 0, which puts the three layers back in
                // their unshifted place.
                gestureCanvasTransform.X = delta_x;
                gestureCanvasTransform.Y = delta_y;

                captureImageTransform.X = delta_x;
                captureImageTransform.Y = delta_y;

                captureBackTransform.X = delta_x;
                captureBackTransform.Y = delta_y;
            }
        }

        private void UpdateState()
        {
            zoomInButton.IsEnabled = _currentZoom != SensorControlManager.GetMaxZoomLevel();
            zoomOutButton.IsEnabled = _currentZoom != SensorControlManager.GetMinZoomLevel();
            // Checks every level button up to the current one; at level 3, for example, zoom1 to
            // zoom3 are checked and the rest are unchecked.
            zoom1Button.IsChecked = _currentZoom >= 1;
            zoom2Button.IsChecked = _currentZoom >= 2;
            zoom3Button.IsChecked = _currentZoom >= 3;
            zoom4Button.IsChecked = _currentZoom >= 4;
            zoom5Button.IsChecked = _currentZoom >= 5;
            zoom6Button.IsChecked = _currentZoom >= 6;
            zoom7Button.IsChecked = _currentZoom >= 7;
            zoom8Button.IsChecked = _currentZoom >= 8;
        }

        private void OnLiveSettingClick(object sender, RoutedEventArgs e)
        {
            ViewAdapter.ShowLiveSetting();
        }

        private void OnControlClick(object sender, RoutedEventArgs e)
        {
            ViewAdapter.ShowJoystick();
        }
    }
}
