/*
 * Shows a bubble-level view of the instrument's tilt and lets the user accept it. OnShown starts
 * the plummet video and installs callbacks on SensorControlManager for image frames, tilt values
 * and tilt state. Each callback marshals its UI work onto the dispatcher. NotifyTiltValue turns
 * the two tilt angles into pixel offsets for a circular main bubble and two linear bubbles,
 * clamping each to its track, and NotifyTiltSate swaps between two sets of bubble elements.
 * OnAcceptClick checks which set is shown, then sends a status message, clears the callbacks and
 * restores the default video at the zoom level saved in OnShown.
 */
using MessageDefine;
using System;
using System.Windows;
using System.Windows.Controls;

namespace G3DTools.Views
{
    public partial class BubbleControl : UserControl, IWindowControl
    {
        /// <summary>
        /// Pixel coordinate of the main bubble's centre on both axes; through BubbleMaximum it is
        /// also the largest distance any bubble may move from its centre.
        /// </summary>
        private static readonly double BubbleCenter = 120d;
        /// <summary>
        /// Centre pixel of the horizontal and vertical linear bubbles, whose positions are kept
        /// within 120 pixels of it, from 10 to 250.
        /// </summary>
        private static readonly double BubbleHorzVertCenter = 130d;
        /// <summary>
        /// Radians of tilt per pixel of bubble travel; NotifyTiltValue divides each tilt angle by
        /// it.
        /// </summary>
        private static readonly double PerPixel = 5.45415391248228E-05;

        private static readonly double BubbleMaximum = BubbleCenter;
        public const double Threshold = 0.008726646259971648;

        // 傾斜センサー等を起動しているカメラの画像倍率
        private static int _zoomLevel;

        /// <summary>
        /// Set by the host to receive the result; it is invoked without a null check, so it must be
        /// assigned before Accept can be clicked.
        /// </summary>
        public Action<bool> Close { get; set; }


        public BubbleControl()
        {
            InitializeComponent();
        }

        public void OnShown()
        {
            // Read before the video switches so that OnAcceptClick can restore the default video
            // at the same zoom; a non-positive reading falls back to 1.
            _zoomLevel = SensorControlManager.GetZoomLevel();
            if (_zoomLevel <= 0)
            {
                // 取得できない場合
                _zoomLevel = 1;
            }

            // 器械への傾斜配信・証明写真およびプラマー画像配信
            SensorControlManager.StartPlummetVideo();

            //器械から証明写真をパースし画像に反映
            SensorControlManager.NotifyVisionStreamData = new Action<VisionStreamData>((data) =>
            {
                // Frames can arrive off the UI thread, so all control access is dispatched; the
                // first non-null frame enables Accept, and this handler never disables it again.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    // 画像データ受信したら採用可能とする
                    if (acceptButton.IsEnabled == false && data != null)
                        acceptButton.IsEnabled = true;

                    // カメラ画像横に描画するかどうか判定
                    if (showCaptureCheckBox.IsChecked.Value == false)
                    {
                        // With the checkbox cleared, the image is dropped even though frames keep
                        // arriving.
                        captureImage.Source = null;
                        return;
                    }

                    // 画像描画
                    if (data != null)
                        captureImage.Source = data.ToBitmapImage();
                    else
                        captureImage.Source = null;
                }));
            });

            // 傾斜データ配信開始と同時に傾斜状態を通知（初期値通知）
            NotifyTiltSate(SensorControlManager.GetTiltState());

            // 通知ハンドラ設定
            SensorControlManager.NotifyTiltValue = new Action<double, double>(NotifyTiltValue);
            // The initial state is pushed above before this handler is installed, so the bubbles
            // show a state at once instead of waiting for the first change.
            SensorControlManager.NotifyTiltState = new Action<em_TiltState>(NotifyTiltSate);

            // The checkbox is the inverse of the compensator: checked means disabled, which
            // matches OnCompensatorClick.
            compensatorCheckBox.IsChecked = !SensorControlManager.IsEnabledCompensator();
            // Restores the capture choice that OnAcceptClick saved last time.
            showCaptureCheckBox.IsChecked = App.IsEnablePlummetCamera;
        }

        public void OnClose()
        {
        }

        private void OnAcceptClick(object sender, RoutedEventArgs args)
        {
            // The invalid bubbles are visible whenever the last state was anything but
            // TiltState_Invalid; in that case accepting needs the compensator checkbox ticked,
            // otherwise a sound plays and nothing else happens.
            if (invalidMainBubble.Visibility == Visibility.Visible)
            {
                if (compensatorCheckBox.IsChecked.Value == false)
                {
                    SoundManager.Play(3);
                    return;
                }
            }

            // 示準器気泡判定を満足した場合は最小読定値取得モードに入る
            App.SendMessage("@_STS007");

            // 傾斜データを見やすくし、証明写真ウィンドウを閉じる

            // 証明写真表示フラグ保持
            App.IsEnablePlummetCamera = showCaptureCheckBox.IsChecked.Value;

            // 自前データ配信停止
            SensorControlManager.NotifyVisionStreamData = null;
            // The callbacks are cleared before the default video starts, so no further tilt or
            // frame updates reach this control once it closes.
            SensorControlManager.NotifyTiltValue = null;
            SensorControlManager.NotifyTiltState = null;

            // 標準映像配信開始
            SensorControlManager.StartDefaultVideo(_zoomLevel);

            Close.Invoke(true);
        }
        /// <summary>
        /// Resets the compensator checkbox, sends the same status message as Accept and clears the
        /// three callbacks, all on the UI thread; unlike OnAcceptClick it neither saves the capture
        /// setting nor restarts the default video.
        /// </summary>
        private void DisposeClose()
        {
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                //初期化 
                compensatorCheckBox.IsChecked = true;
                App.SendMessage("@_STS007");

                // 自前データ配信停止
                SensorControlManager.NotifyVisionStreamData = null;
                SensorControlManager.NotifyTiltValue = null;
                SensorControlManager.NotifyTiltState = null;
            }));
        }

        /// <summary>
        /// A checked box disables the compensator, the same inverse mapping that OnShown uses when
        /// it sets the box.
        /// </summary>
        private void OnCompensatorClick(object sender, RoutedEventArgs e)
        {
            if (compensatorCheckBox.IsChecked.Value == true)
            {
                SensorControlManager.DisableCompensator();
            }
            else
            {
                SensorControlManager.EnableCompensator();
            }
        }

        /// <summary>
        /// Only the canvas visibility changes here; the frame handler separately clears the image
        /// while the box is unchecked.
        /// </summary>
        private void OnShowCaptureClick(object sender, RoutedEventArgs e)
        {
            if (showCaptureCheckBox.IsChecked.Value == true)
            {
                captureCanvas.Visibility = Visibility.Visible;
            }
            else
            {
                captureCanvas.Visibility = Visibility.Collapsed;
            }
        }
        
        //ベクトルの角度を求める
        private double Alph(double x1, double y1, double x2, double y2)
        {
            // Returns the direction from (x1,y1) to (x2,y2) in radians within [0, 2π). Atan covers
            // only half the circle, so the sign of dx restores the quadrant: dx>0 adds 2π and
            // wraps, dx<0 adds π. For example, dx=1, dy=-1 gives atan -π/4, which becomes 7π/4,
            // while dx=-1, dy=1 gives -π/4 + π = 3π/4.
            double dx = x2 - x1;
            double dy = y2 - y1;
            double a = Math.Atan(dy / dx);
            //角度の初期化
            double dr = 0;
            //分母が０の場合は90度、270度、０度のいづれか
            if (dx == 0)
            {
                // With dx zero, dy>0 gives π/2, dy<0 gives 3π/2, and coincident points give 0.
                if (dy == 0)
                {
                    dr = 0;
                }
                if (dy > 0)
                {
                    dr = (Math.PI / 2);
                }
                if (dy < 0)
                {
                    dr = 3 * (Math.PI / 2);
                }
            }
            //分母が０ではない場合
            if (dx != 0)
            {
                a = Math.Atan(dy / dx);
            }

            //X＞0の場合
            if (dx > 0)
            {
                dr = a + 2 * Math.PI;
            }
            //X<0の場合
            if (dx < 0)
            {
                dr = a + Math.PI;
            }
            // Only the dx>0 branch can reach 2π or more, and one subtraction brings it back: dx=1,
            // dy=1 gives π/4+2π, then π/4.
            if (dr >= 2 * Math.PI)
            {
                dr = dr - (2 * Math.PI);
            }

            return dr;
        }

        private string GetTiltValueStr(double value)
        {
            // A NaN tilt shows as empty text instead of a reading.
            if (double.IsNaN(value))
            {
                return string.Empty;
            }

            // The sign is removed before conversion and put back in front, so only the magnitude
            // is parsed.
            bool isNegative = value < 0;
            // The converted value is formatted with four decimals and split at the point. The
            // integer part is read as degrees, the first two decimals as minutes and the last two
            // as seconds, so 1.3005 becomes 1°30'05" and 0.0530 becomes 5'30".
            string[] dddmmss = Melvovex.Calc.AngleConverter.RadToDms(Math.Abs(value)).ToString("F4").Split('.');
            int ddd = int.Parse(dddmmss[0]);
            int mm = int.Parse(MessageDispatcher.SubstringByte(dddmmss[1], 0, 2));
            int ss = int.Parse(MessageDispatcher.SubstringByte(dddmmss[1], 2));

            string result = (isNegative ? "-" : "");
            //0度のときは度数を表示しない
            if (ddd > 0)
            {
                result += string.Format("{0}°{1:D2}'{2:D2}\"", ddd, mm, ss);
            }
            else
            {
                result += string.Format("{0}'{1:D2}\"", mm, ss);
            }
            return result;
        }

        private void NotifyTiltValue(double trunnion, double sighting)
        {
            // Called by SensorControlManager with the two tilt angles; all position maths runs on
            // the calling thread, and only the final assignments are dispatched to the UI.
            double recVal;
            double harecVal;
            double recVal2;
            double harecVal2;
            double recVal2x, recVal2y;
            double adjVal;
            double adjhaVal;
            double disnum;

            //画素表示の為ここでPixel単位にする 
            recVal = trunnion / PerPixel;
            harecVal = sighting / PerPixel;
            // The linear bubbles move five times as far per unit of tilt as the main bubble, so
            // they reach their ends at a fifth of the tilt.
            recVal2 = recVal * 5;
            harecVal2 = harecVal * 5;

            adjVal = Math.Abs(recVal);
            adjhaVal = Math.Abs(harecVal);

            //中心からの距離(r)を求める
            disnum = Math.Sqrt((adjVal * adjVal) + (adjhaVal * adjhaVal));

            // Beyond the radius the bubble keeps its direction but sits on the circle's edge.
            // Example: recVal -240 and harecVal 0 give a distance of 240; Alph sees dx 240, dy 0
            // and returns 0, so the bubble lands at (240,120) instead of (360,120).
            if (disnum > BubbleMaximum)
            {
                //円の外に出る場合は円周上に丸め込む
                double maximuAngle = Alph(BubbleCenter, BubbleCenter, BubbleCenter - recVal, BubbleCenter + harecVal);
                recVal2x = BubbleCenter + (BubbleMaximum * Math.Cos(maximuAngle));
                recVal2y = BubbleCenter + (BubbleMaximum * Math.Sin(maximuAngle));
            }
            else
            {
                // Inside the circle the offsets are used directly: trunnion moves X against its
                // sign, and sighting moves Y with it.
                recVal2x = BubbleCenter - recVal;
                recVal2y = BubbleCenter + harecVal;
            }

            //水平水準器の式
            double harecVal2hx = 0;
            // For the horizontal bubble, recVal 10 gives recVal2 50 and X = 130-50 = 80; beyond
            // ±120 it pins at 10 or 250, keeping the same inverted sense.
            if (Math.Abs(recVal2) > BubbleMaximum)
            {
                if (recVal2 < 0)
                {
                    harecVal2hx = BubbleHorzVertCenter + BubbleMaximum;
                }
                else
                {
                    harecVal2hx = BubbleHorzVertCenter - BubbleMaximum;
                }
            }
            else
            {
                harecVal2hx = BubbleHorzVertCenter - recVal2;
            }

            //鉛直水準器
            double harecVal2vy = 0;
            // The vertical bubble follows sighting without inversion and is pinned at 10 or 250.
            if (Math.Abs(harecVal2) > BubbleMaximum)
            {
                if (harecVal2 < 0)
                {
                    harecVal2vy = BubbleHorzVertCenter - BubbleMaximum;
                }
                else
                {
                    harecVal2vy = BubbleHorzVertCenter + BubbleMaximum;
                }
            }
            else
            {
                harecVal2vy = BubbleHorzVertCenter + harecVal2;
            }

            // Both bubble sets get the same positions, so whichever set NotifyTiltSate shows is
            // already in place.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                this.trunnionTextBlock.Text = GetTiltValueStr(trunnion);
                this.sightingTextBlock.Text = GetTiltValueStr(sighting);

                invalidMainBubbleTransform.X = recVal2x;
                invalidMainBubbleTransform.Y = recVal2y;
                validMainBubbleTransform.X = recVal2x;
                validMainBubbleTransform.Y = recVal2y;

                invalidHorzBubbleTransform.X = harecVal2hx;
                validHorzBubbleTransform.X = harecVal2hx;
                invalidVertBubbleTransform.Y = harecVal2vy;
                validVertBubbleTransform.Y = harecVal2vy;
            }));
        }

        private void NotifyTiltSate(em_TiltState tiltState)
        {
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // TiltState_Invalid shows the elements named valid, and any other state shows
                // those named invalid; OnAcceptClick reads invalidMainBubble to decide.
                if (tiltState == em_TiltState.TiltState_Invalid)
                {
                    invalidMainBubble.Visibility = Visibility.Collapsed;
                    invalidHorzBubble.Visibility = Visibility.Collapsed;
                    invalidVertBubble.Visibility = Visibility.Collapsed;
                    validMainBubble.Visibility = Visibility.Visible;
                    validHorzBubble.Visibility = Visibility.Visible;
                    validVertBubble.Visibility = Visibility.Visible;
                }
                else
                {
                    invalidMainBubble.Visibility = Visibility.Visible;
                    invalidHorzBubble.Visibility = Visibility.Visible;
                    invalidVertBubble.Visibility = Visibility.Visible;
                    validMainBubble.Visibility = Visibility.Collapsed;
                    validHorzBubble.Visibility = Visibility.Collapsed;
                    validVertBubble.Visibility = Visibility.Collapsed;
                }
            }));
        }
    }
}
