/*
 * Edits live image and crosshair settings. Brightness, sharpness and white balance go to
 * SensorControlManager, while crosshair weight, length, size and centering are stored in
 * SensorDataManager. The constructor reads each current value and selects the matching control,
 * reusing the click handlers with the button passed as sender. Each click handler first unchecks
 * every button of its group and then checks one, so at most one per group stays selected. Slider
 * handlers are attached after the initial values are set and detached in OnClose.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using MessageDefine;
using G3DTools.Controls;

namespace G3DTools.Views
{
    public partial class LiveSettingControl : UserControl, IWindowControl
    {
        /// <summary>
        /// Set by the host; this view never invokes it.
        /// </summary>
        public Action<bool> Close { get; set; }

        public LiveSettingControl()
        {
            InitializeComponent();

            // 밝기와 선명도에 대한 정보는 SensorControlManager를 호출해서 알아온다.
            brightnessSlider.Value = SensorControlManager.GetBrightness();
            // Values are assigned before the ValueChanged handlers are attached, so loading them
            // does not send ChangeBrightness or ChangeSharpness back to the sensor.
            sharpnessSlider.Value = SensorControlManager.GetSharpness();
            brightnessSlider.ValueChanged += OnBrightnessValueChanged;
            sharpnessSlider.ValueChanged += OnSharpnessValueChanged;

            // 화이트밸런스 현태에 대한 정보도 마찬가지이다.
            em_WhiteBalanceType wbType = SensorControlManager.GetWhiteBalance();
            // Each known type selects its button through the click handler; an unknown type makes
            // no call and leaves the buttons in their initial state.
            switch (wbType)
            {
                case em_WhiteBalanceType.EM_WHITEBALANCE_AUTO:
                    // Passing the button as sender makes the handler treat it like a click: it
                    // checks that button and, when the button is a CommandToggleButton, sends the
                    // same value back through ChangeWhiteBalance.
                    OnWhiteBalanceClick(autoWhiteBalanceButton, null);
                    break;
                case em_WhiteBalanceType.EM_WHITEBALANCE_DAYLIGHT:
                    OnWhiteBalanceClick(daylightWhiteBalanceButton, null);
                    break;
                case em_WhiteBalanceType.EM_WHITEBALANCE_CLOUDY:
                    OnWhiteBalanceClick(cloudyWhiteBalanceButton, null);
                    break;
                case em_WhiteBalanceType.EM_WHITEBALANCE_INCANDESCENT:
                    OnWhiteBalanceClick(lightbulbWhiteBalanceButton, null);
                    break;
                default:
                    break;
            }

            // 크로스헤어 두께도 마찬가지이다.
            switch (SensorDataManager.CrosshairWeight)
            {
                // Stored codes run in reverse of the visual order: 2 is thin, 1 normal, 0 bold;
                // any other value selects nothing.
                case 2:
                    // When the button is a ToggleButton the handler takes its click path, which
                    // checks it and writes the same code back to CrosshairWeight.
                    OnCrosshairWeightClick(weightThinToggleButton, null);
                    break;
                case 1:
                    OnCrosshairWeightClick(weightNormalToggleButton, null);
                    break;
                case 0:
                    OnCrosshairWeightClick(weightBoldToggleButton, null);
                    break;
                default:
                    break;
            }

            // 크로스헤어 길이도 마찬가지이다.
            switch (SensorDataManager.CrosshairLength)
            {
                // Same reversed coding for length: 2 short, 1 normal, 0 long.
                case 2:
                    OnCrosshairLengthClick(lengthShortToggleButton, null);
                    break;
                case 1:
                    OnCrosshairLengthClick(lengthNormalToggleButton, null);
                    break;
                case 0:
                    OnCrosshairLengthClick(lengthLongToggleButton, null);
                    break;
                default:
                    break;
            }

            // 크로스헤어 크기도 마찬가지이다.
            switch (SensorDataManager.CrosshairSize)
            {
                // Same reversed coding for size: 2 small, 1 normal, 0 large.
                case 2:
                    OnCrosshairSizeClick(sizeSmallToggleButton, null);
                    break;
                case 1:
                    OnCrosshairSizeClick(sizeNormalToggleButton, null);
                    break;
                case 0:
                    OnCrosshairSizeClick(sizeLargeToggleButton, null);
                    break;
                default:
                    break;
            }

            // 센터링 여부
            centeringCheckBox.IsChecked = SensorDataManager.IsCentering;
        }

        /// <summary>
        /// Left empty; every value is loaded once in the constructor.
        /// </summary>
        public void OnShown()
        {
        }

        public void OnClose()
        {
            // Pairs with the attach in the constructor; after OnClose, slider movement no longer
            // reaches the sensor.
            brightnessSlider.ValueChanged -= OnBrightnessValueChanged;
            sharpnessSlider.ValueChanged -= OnSharpnessValueChanged;
        }

        private void OnBrightnessValueChanged(object sender, RoutedEventArgs args)
        {
            // ValueChanged fires on each change while dragging, so every intermediate value is
            // sent to the sensor.
            SensorControlManager.ChangeBrightness(brightnessSlider.Value);
        }

        private void OnSharpnessValueChanged(object sender, RoutedEventArgs args)
        {
            SensorControlManager.ChangeSharpness(sharpnessSlider.Value);
        }

        /// <summary>
        /// Serves both user clicks and constructor initialisation, and the sender's type decides
        /// which path runs. Clearing all four first keeps the group exclusive.
        /// </summary>
        private void OnWhiteBalanceClick(object sender, RoutedEventArgs args)
        {
            autoWhiteBalanceButton.IsChecked = false;
            daylightWhiteBalanceButton.IsChecked = false;
            cloudyWhiteBalanceButton.IsChecked = false;
            lightbulbWhiteBalanceButton.IsChecked = false;

            if (sender is CommandToggleButton button)   // 사용자 조작 시
            {
                // Matches on button.Name, so each case string must equal the x:Name of its button;
                // a name that matches no case leaves all four unchecked and sends no change.
                switch (button.Name)
                {
                    case "autoWhiteBalanceButton":
                        autoWhiteBalanceButton.IsChecked = true;
                        SensorControlManager.ChangeWhiteBalance(em_WhiteBalanceType.EM_WHITEBALANCE_AUTO);
                        break;
                    case "daylightWhiteBalanceButton":
                        daylightWhiteBalanceButton.IsChecked = true;
                        SensorControlManager.ChangeWhiteBalance(em_WhiteBalanceType.EM_WHITEBALANCE_DAYLIGHT);
                        break;
                    case "cloudyWhiteBalanceButton":
                        cloudyWhiteBalanceButton.IsChecked = true;
                        SensorControlManager.ChangeWhiteBalance(em_WhiteBalanceType.EM_WHITEBALANCE_CLOUDY);
                        break;
                    case "lightbulbWhiteBalanceButton":
                        lightbulbWhiteBalanceButton.IsChecked = true;
                        SensorControlManager.ChangeWhiteBalance(em_WhiteBalanceType.EM_WHITEBALANCE_INCANDESCENT);
                        break;
                    default:
                        break;
                }
            }
            else    // 초기화 시
            {
                // Reached when sender is not a CommandToggleButton, such as null; the selection is
                // rebuilt from the sensor's current white balance and nothing is written.
                switch (SensorControlManager.GetWhiteBalance())
                {
                    case em_WhiteBalanceType.EM_WHITEBALANCE_AUTO:
                        autoWhiteBalanceButton.IsChecked = true;
                        break;
                    case em_WhiteBalanceType.EM_WHITEBALANCE_DAYLIGHT:
                        daylightWhiteBalanceButton.IsChecked = true;
                        break;
                    case em_WhiteBalanceType.EM_WHITEBALANCE_CLOUDY:
                        cloudyWhiteBalanceButton.IsChecked = true;
                        break;
                    case em_WhiteBalanceType.EM_WHITEBALANCE_INCANDESCENT:
                        lightbulbWhiteBalanceButton.IsChecked = true;
                        break;
                    default:
                        break;
                }


            }
        }

        /// <summary>
        /// A ToggleButton sender checks itself and stores its code; any other sender, such as null,
        /// only mirrors the stored code.
        /// </summary>
        private void OnCrosshairWeightClick(object sender, RoutedEventArgs args)
        {
            weightThinToggleButton.IsChecked = false;
            weightNormalToggleButton.IsChecked = false;
            weightBoldToggleButton.IsChecked = false;

            if (sender is ToggleButton button)   // 사용자 조작 시
            {
                // Case strings must equal the buttons' x:Name values; an unmatched name leaves all
                // three unchecked and CrosshairWeight unchanged.
                switch (button.Name)
                {
                    case "weightThinToggleButton":
                        weightThinToggleButton.IsChecked = true;
                        // Writes the code that the constructor switch reads back: thin is 2 and
                        // bold is 0.
                        SensorDataManager.CrosshairWeight = 2;
                        break;
                    case "weightNormalToggleButton":
                        weightNormalToggleButton.IsChecked = true;
                        SensorDataManager.CrosshairWeight = 1;
                        break;
                    case "weightBoldToggleButton":
                        weightBoldToggleButton.IsChecked = true;
                        SensorDataManager.CrosshairWeight = 0;
                        break;
                    default:
                        break;
                }
            }
            else    // 초기화 시
            {
                // Reads only; a stored value outside 0 to 2 leaves the whole group unchecked.
                switch (SensorDataManager.CrosshairWeight)
                {
                    case 2:
                        weightThinToggleButton.IsChecked = true;
                        break;
                    case 1:
                        weightNormalToggleButton.IsChecked = true;
                        break;
                    case 0:
                        weightBoldToggleButton.IsChecked = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Same pattern as OnCrosshairWeightClick for the length group, stored in CrosshairLength
        /// with short as 2 and long as 0.
        /// </summary>
        private void OnCrosshairLengthClick(object sender, RoutedEventArgs args)
        {
            lengthShortToggleButton.IsChecked = false;
            lengthNormalToggleButton.IsChecked = false;
            lengthLongToggleButton.IsChecked = false;

            if (sender is ToggleButton button)   // 사용자 조작 시
            {
                // Case strings must equal the buttons' x:Name values; an unmatched name leaves all
                // three unchecked and CrosshairLength unchanged.
                switch (button.Name)
                {
                    case "lengthShortToggleButton":
                        lengthShortToggleButton.IsChecked = true;
                        SensorDataManager.CrosshairLength = 2;
                        break;
                    case "lengthNormalToggleButton":
                        lengthNormalToggleButton.IsChecked = true;
                        SensorDataManager.CrosshairLength = 1;
                        break;
                    case "lengthLongToggleButton":
                        lengthLongToggleButton.IsChecked = true;
                        SensorDataManager.CrosshairLength = 0;
                        break;
                    default:
                        break;
                }
            }
            else    // 초기화 시
            {
                // Reads only; a stored value outside 0 to 2 leaves the whole group unchecked.
                switch (SensorDataManager.CrosshairLength)
                {
                    case 2:
                        lengthShortToggleButton.IsChecked = true;
                        break;
                    case 1:
                        lengthNormalToggleButton.IsChecked = true;
                        break;
                    case 0:
                        lengthLongToggleButton.IsChecked = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Same pattern again for the size group, stored in CrosshairSize with small as 2 and large
        /// as 0.
        /// </summary>
        private void OnCrosshairSizeClick(object sender, RoutedEventArgs args)
        {
            sizeSmallToggleButton.IsChecked = false;
            sizeNormalToggleButton.IsChecked = false;
            sizeLargeToggleButton.IsChecked = false;

            if (sender is ToggleButton button)   // 사용자 조작 시
            {
                // Case strings must equal the buttons' x:Name values; an unmatched name leaves all
                // three unchecked and CrosshairSize unchanged.
                switch (button.Name)
                {
                    case "sizeSmallToggleButton":
                        sizeSmallToggleButton.IsChecked = true;
                        SensorDataManager.CrosshairSize = 2;
                        break;
                    case "sizeNormalToggleButton":
                        sizeNormalToggleButton.IsChecked = true;
                        SensorDataManager.CrosshairSize = 1;
                        break;
                    case "sizeLargeToggleButton":
                        sizeLargeToggleButton.IsChecked = true;
                        SensorDataManager.CrosshairSize = 0;
                        break;
                    default:
                        break;
                }
            }
            else    // 초기화 시
            {
                // Reads only; a stored value outside 0 to 2 leaves the whole group unchecked.
                switch (SensorDataManager.CrosshairSize)
                {
                    case 2:
                        sizeSmallToggleButton.IsChecked = true;
                        break;
                    case 1:
                        sizeNormalToggleButton.IsChecked = true;
                        break;
                    case 0:
                        sizeLargeToggleButton.IsChecked = true;
                        break;
                    default:
                        break;
                }
            }
        }

        private void OnCenteringClick(object sender, RoutedEventArgs args)
        {
            // Reading IsChecked.Value requires a true or false state; a null, indeterminate state
            // would throw InvalidOperationException.
            SensorDataManager.IsCentering = centeringCheckBox.IsChecked.Value;
        }
    }
}
