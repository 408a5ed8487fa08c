/*
 * Drives a camera's focus motor through the instrument held by sallnicus, either by stepper
 * position within limits read at construction or by a focus distance, and reads both values back.
 * SetFocus and FocusToDistance mark CurrentFocusState as Focusing during the instrument call and
 * reject a second request while it is set. Each restores Ready in a finally block, even when the
 * call or a range check throws. Focus mode changes are mapped onto the instrument's capture
 * configuration for the camera passed in. No capture parameter types are offered.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Focus;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Focus;

#endregion



namespace App.Variables
{
    /// <summary>
    /// Camera feature for focusing functionality.
    /// </summary>
    internal class CameraFocusFeature : CameraFeatureFocusBase
    {
        private readonly XnpCameraSensor sallnicus;
        /// <summary>
        /// Supplies CameraInfo, which identifies this camera to the instrument in ChangeFocusMode
        /// and FocusToDistance.
        /// </summary>
        private readonly ImagingCameraBase camera;

        public CameraFocusFeature(XnpCameraSensor instrument, ImagingCameraBase toCamera)
        {
            sallnicus = instrument;

            int minPos;
            int maxPos;
            // The limits are read once here, so every later range check in SetFocus uses these
            // values for the life of the object.
            sallnicus.Instrument.GetMotorPositionLimits(out minPos, out maxPos);

            MinimalStepperPosition = minPos;
            MaximalStepperPosition = maxPos;

            camera = toCamera;
        }

        public override void SetFocus(int stepperPosition)
        {
            do
            {
                sallnicus.CheckConnected();
                if (CurrentFocusState == FocusState.Focusing)
                {
                    throw new SensorBusyException("Camera is already focusing");
                }

                CurrentFocusState = FocusState.Focusing;

                // The range checks sit inside the try so the finally still resets the state. With
                // limits 0..1000, a request for 1200 throws and leaves CurrentFocusState at Ready.
                try
                {
                    if (stepperPosition > MaximalStepperPosition)
                    {
                        throw new ArgumentOutOfRangeException(
                            "value",
                            string.Format("Value ({0}) must not be bigger than maximum ({1}).", stepperPosition, MaximalStepperPosition));
                    }

                    if (stepperPosition < MinimalStepperPosition)
                    {
                        throw new ArgumentOutOfRangeException(
                            "value",
                            string.Format("Value ({0}) must not be smaller than minimum ({1}).", stepperPosition, MinimalStepperPosition));
                    }

                    sallnicus.Instrument.MoveMotorToPosition(stepperPosition);
                }
                finally
                {
                    CurrentFocusState = FocusState.Ready;
                }
            } while (false);
        }
        public override int GetFocus()
        {
            do
            {
                sallnicus.CheckConnected();

                // Reads do not check CurrentFocusState, so they are answered even while a move is
                // marked as in progress.
                int stepperPosition;
                sallnicus.Instrument.GetMotorPosition(out stepperPosition);

                return stepperPosition;
            } while (false);
        }
        protected override void ChangeFocusMode(FocusMode mode)
        {
            // Any mode other than Pinpoint is sent as Manual.
            sallnicus.Instrument.ConfigureCamera(mode == FocusMode.Pinpoint ? CaptureConfig.Pinpoint : CaptureConfig.Manual, camera.CameraInfo);
        }

        public override void FocusToDistance(double distance)
        {
            do
            {
                sallnicus.CheckConnected();
                if (CurrentFocusState == FocusState.Focusing)
                {
                    throw new SensorBusyException("Camera is already focusing");
                }
                // This is checked before the state changes, so a negative distance throws without
                // touching CurrentFocusState; zero is accepted.
                if (distance < 0)
                {
                    throw new ArgumentOutOfRangeException(
                        "value",
                        string.Format(
                            "Value ({0}) must not be smaller than 0.", distance));
                }
                CurrentFocusState = FocusState.Focusing;

                try
                {
                    sallnicus.Instrument.SetFocusDistance(distance, camera.CameraInfo);
                }
                finally
                {
                    CurrentFocusState = FocusState.Ready;
                }


            } while (false);
        }

        public override double GetCurrentFocusDistance()
        {
            do
            {
                sallnicus.CheckConnected();
                
                double result;
                sallnicus.Instrument.GetFocusDistance(out result);

                return result;
            } while (false);
        }

        //not supported
        public override IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes()
        {
            // An empty list makes IsSupported return false for every type, so
            // CreateCaptureParameter, as written here, throws for every argument.
            return Enumerable.Empty<CaptureParameterType>();
        }

        public override bool IsSupported(CaptureParameterType captureParameterType)
        {
            return ListSupportedCaptureParameterTypes().Contains(captureParameterType);
        }

        public override ICaptureParameter CreateCaptureParameter(CaptureParameterType type)
        {
            if (!IsSupported(type))
            {
                throw new ArgumentException("Unsupported capture parameter type.", "type");
            }

            return null;
        }

        public void SetFocusState(FocusState state)
        {
            // Sets the state directly, without the busy check that SetFocus and FocusToDistance
            // apply.
            CurrentFocusState = state;
        }
    }
}
