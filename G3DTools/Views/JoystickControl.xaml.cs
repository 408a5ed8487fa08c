/*
 * Lets the user drive the sensor's horizontal and vertical axes through SensorControlManager.
 * Input comes from press-and-hold direction pads, single-step nudges, protractor targets and
 * preset buttons. The constructor wires each direction control to StartJoystick/StopJoystick or
 * FineMove, passing a DirectionPreset parameter. It also builds a 100 ms timer that copies the
 * current angles into the protractors and the DMS text. The host must call OnShown to start that
 * timer and OnClose to stop it. Protractor commands start an absolute turn, then poll the turn
 * state off the UI thread before flagging completion.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using MessageDefine;
using Melvovex.Calc;
using Brimeto.Brasatec.Interfaces.Joystick;
using G3DTools.Controls;

namespace G3DTools.Views
{
    public partial class JoystickControl : UserControl, IWindowControl
    {
        /// <summary>
        /// Supplied by the host; OnSearchClick invokes it with true after starting a search, so it
        /// must be set before that button can be clicked.
        /// </summary>
        public Action<bool> Close { get; set; }

        /// <summary>
        /// Background priority lets the angle refresh yield to input and rendering on the UI
        /// thread; it only ticks between OnShown and OnClose.
        /// </summary>
        private DispatcherTimer _angleCheckTimer = new DispatcherTimer(DispatcherPriority.Background);

        public JoystickControl()
        {
            InitializeComponent();

            // Restores the stored speed slider position; StartJoystick reads the slider on each
            // press, so this value sets the speed until the user moves it.
            joystickSpeed.Value = SensorDataManager.JoystickSpeed;
            // Circle pads move continuously: mouse down starts motion in the pad's DirectionPreset
            // and mouse up stops it, so each pad needs both commands and its parameter.
            circleDrawerUp.MouseDownCommand = new SyncCommand<DirectionPreset>(StartJoystick);
            circleDrawerUp.MouseUpCommand = new SyncCommand(StopJoystick);
            circleDrawerUp.CommandParameter = DirectionPreset.Up;
            circleDrawerRight.MouseDownCommand = new SyncCommand<DirectionPreset>(StartJoystick);
            circleDrawerRight.MouseUpCommand = new SyncCommand(StopJoystick);
            circleDrawerRight.CommandParameter = DirectionPreset.Right;
            circleDrawerLeft.MouseDownCommand = new SyncCommand<DirectionPreset>(StartJoystick);
            circleDrawerLeft.MouseUpCommand = new SyncCommand(StopJoystick);
            circleDrawerLeft.CommandParameter = DirectionPreset.Left;
            circleDrawerDown.MouseDownCommand = new SyncCommand<DirectionPreset>(StartJoystick);
            circleDrawerDown.MouseUpCommand = new SyncCommand(StopJoystick);
            circleDrawerDown.CommandParameter = DirectionPreset.Down;
            // Cross pads have only a mouse-down command: each press makes one FineMove step and
            // nothing needs stopping.
            crossDrawerUp.MouseDownCommand = new SyncCommand<DirectionPreset>(FineMove);
            crossDrawerUp.CommandParameter = DirectionPreset.Up;
            crossDrawerRight.MouseDownCommand = new SyncCommand<DirectionPreset>(FineMove);
            crossDrawerRight.CommandParameter = DirectionPreset.Right;
            crossDrawerLeft.MouseDownCommand = new SyncCommand<DirectionPreset>(FineMove);
            crossDrawerLeft.CommandParameter = DirectionPreset.Left;
            crossDrawerDown.MouseDownCommand = new SyncCommand<DirectionPreset>(FineMove);
            crossDrawerDown.CommandParameter = DirectionPreset.Down;

            // Protractor commands pass the chosen target angle to an absolute turn; the timer
            // below keeps their displayed Angle in step with the sensor.
            protractor.Command = new SyncCommand<double>(ToHorizontalAngle);
            halfProtractor.Command = new SyncCommand<double>(ToVerticalAngle);
            _angleCheckTimer.Interval = TimeSpan.FromMilliseconds(100);
            // Runs on the UI thread, so controls are written directly; the vertical offset is
            // pushed to halfProtractor before its angle so both refresh in the same tick.
            _angleCheckTimer.Tick += (s, e) =>
            {
                halfProtractor.VerticalAngleOffset = SensorDataManager.VerticalOffset;
                double ha = Sensor.SensorDataManager.Ha;
                // The raw vertical angle goes through VerticalAngleOffset before display, while
                // the horizontal angle is shown as read.
                double va = Sensor.SensorDataManager.VerticalAngleOffset(Sensor.SensorDataManager.Va);
                protractor.Angle = ha;
                halfProtractor.Angle = va;
                haTextBlock.Text = AngleConverter.RadToDmsHyphen(ha);
                vaTextBlock.Text = AngleConverter.RadToDmsHyphen(va);
            };

        }

        /// <summary>
        /// Ticks begin only here, so the angle display stays static until the host reports the view
        /// as shown.
        /// </summary>
        public void OnShown()
        {
            _angleCheckTimer.Start();
        }

        public void OnClose()
        {
            _angleCheckTimer.Stop();
        }

        private void OnSearchClick(object sender, RoutedEventArgs e)
        {
            // 자동 잠금이 켜져있지 않고 프리즘 타겟이 아닐 경우 타겟 설정을 하고 탐색 (자동 잠금기능을 비활성화)
            if (!SensorControlManager.IsPrismTarget() || !SensorControlManager.IsAutoLockOn())
            {
                // 프리즘타겟 설정
                SensorControlManager.SetPrismTarget(true);
            }

            // 서치
            SensorControlManager.StartSearch(SensorDataManager.SearchAngles[0], SensorDataManager.SearchAngles[1]);
            // Closing follows the search start; SearchAngles must hold at least two entries for
            // the call above.
            Close(true);
        }

        private void OnVerticalFrontClick(object sender, RoutedEventArgs e)
        {
            // Picks 90 degrees, or 270 when the sensor reports flipped, converted to radians for
            // TurnToVertical.
            SensorControlManager.TurnToVertical(AngleConverter.DegToRad(SensorControlManager.IsFlipped() ? 270 : 90));
        }

        private void OnHorizontalZeroClick(object sender, RoutedEventArgs e)
        {
            SensorControlManager.TurnToHorizontal(0);
        }


        private void StartJoystick(DirectionPreset direction)
        {
            // Scales a tenth of the maximum track speed by the slider: with a maximum of 20 and a
            // slider at 5, speed is 20 / 10 * 5 = 10; a slider value of 10 would give the full
            // maximum.
            double speed = SensorControlManager.GetTrackSpeedMaximum() / 10 * joystickSpeed.Value;

            switch (direction)
            {
                case DirectionPreset.Up:
                    SensorControlManager.StartJoystickUp(speed);
                    break;
                case DirectionPreset.Down:
                    SensorControlManager.StartJoystickDown(speed);
                    break;
                case DirectionPreset.Right:
                    SensorControlManager.StartJoystickRight(speed);
                    break;
                case DirectionPreset.Left:
                    SensorControlManager.StartJoystickLeft(speed);
                    break;
                // Any other preset sends no command.
                default:
                    break;
            }
        }

        private void StopJoystick()
        {
            // Stop이 완료될 때까지 반복
            bool isSuccess = false;
            // Retries StopJoystick until it reports success, but leaves early as soon as the
            // turning state reads not-turning, even if that stop call returned false.
            while (isSuccess == false)
            {
                isSuccess = SensorControlManager.StopJoystick();
                if (SensorControlManager.GetTurningState() == em_TurningState.EM_TURNING_NOTTURNING)
                    break;
            }
        }

        /// <summary>
        /// Nudges one axis by one step relative to the current angle read from SensorDataManager,
        /// rather than toward an absolute target.
        /// </summary>
        private void FineMove(DirectionPreset direction)
        {
            double hMove = 0, vMove = 0;
            double distance = SensorControlManager.GetDistance();
            double hFov = SensorControlManager.GetHorizontalFieldOfView();
            double vFov = SensorControlManager.GetVerticalFieldOfView();

            bool isFlip = SensorControlManager.IsFlipped();
            // A step is the field of view divided by 512 horizontally and 384 vertically: a
            // horizontal field of view of 0.0256 gives hPixel 0.00005.
            double hPixel = hFov / 512;
            // The vertical step is negated when flipped: vFov 0.0384 gives vPixel 0.0001, so Up
            // sends Va - 0.0001 unflipped and Va + 0.0001 flipped.
            double vPixel = (isFlip ? -1 : 1) * vFov / 384;

            switch (direction)
            {
                case DirectionPreset.Up:
                    vMove = -vPixel;
                    break;
                case DirectionPreset.Right:
                    hMove = hPixel;
                    break;
                case DirectionPreset.Down:
                    vMove = vPixel;
                    break;
                case DirectionPreset.Left:
                    hMove = -hPixel;
                    break;
                default:
                    return;
            }

            // Only the axis matching the direction is turned; the other move stays zero and is not
            // sent.
            if (direction == DirectionPreset.Left || direction == DirectionPreset.Right)
            {
                SensorControlManager.TurnToHorizontal(Sensor.SensorDataManager.Ha + hMove);
            }
            else
            {
                SensorControlManager.TurnToVertical(Sensor.SensorDataManager.Va + vMove);
            }

        }

        private async void ToHorizontalAngle(double angle)
        {
            // If the turn request returns false the protractor is marked complete at once; the
            // polling below still runs and sets it again at the end.
            if (!SensorControlManager.TurnToHorizontal(angle))
                protractor.IsCompleted = true;

            await Task.Run(async () =>
            {
                // First waits while the turn is in progress, then while the state is still none,
                // each loop capped at 2000 polls with at least 1 ms between them, so completion is
                // reported even if the state never changes.
                int i = 0;
                while (SensorControlManager.GetTurnToState() == em_TurnToState.EM_TURNTO_TURNING)
                {
                    await Task.Delay(1);
                    if (++i > 2000)
                        break;
                }

                i = 0;
                while (SensorControlManager.GetTurnToState() == em_TurnToState.EM_TURNTO_NONE)
                {
                    await Task.Delay(1);
                    if (++i > 2000)
                        break;
                }

                // The polling runs on a thread-pool thread, so the WPF control must be updated
                // through the dispatcher.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    protractor.IsCompleted = true;
                });
            });
        }

        /// <summary>
        /// Same sequence as ToHorizontalAngle, applied to the vertical axis and halfProtractor.
        /// </summary>
        private async void ToVerticalAngle(double angle)
        {
            if (!SensorControlManager.TurnToVertical(angle))
                halfProtractor.IsCompleted = true;

            await Task.Run(async () =>
            {
                int i = 0;
                while (SensorControlManager.GetTurnToState() == em_TurnToState.EM_TURNTO_TURNING)
                {
                    await Task.Delay(1);
                    if (++i > 2000)
                        break;
                }

                i = 0;
                while (SensorControlManager.GetTurnToState() == em_TurnToState.EM_TURNTO_NONE)
                {
                    await Task.Delay(1);
                    if (++i > 2000)
                        break;
                }

                Application.Current.Dispatcher.Invoke(() =>
                {
                    halfProtractor.IsCompleted = true;
                });
            });
        }
    }
}
