using System;

using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation
{
    /// <summary> This is the interface for enabling/disabling and adjusting the laser plummet device built into some total stations. </summary>
    public abstract class BrasatecLaserPlummetBase : IBrasatecLaserPlummet
    {
        /// <summary>
        /// This method sets the laser plummet beam brightness.
        /// If the device does not support beam brightness control, a CommandNotSupportedException is thrown.
        /// If an invalid level is requested, an ArgumentOutOfRangeException is thrown.
        /// </summary>
        /// <param name="brightness"> Valid values will range from 0 to LaserPlummetPropertyConstants.BeamBrightnessMaximum </param>
        public abstract void SetBrightness(int brightness);

        /// <summary>
        /// This method gets the current brightness level of the laser plummet's beam.
        /// If the device does not support beam brightness control, a CommandNotSupportedException is thrown.
        /// </summary>
        /// <returns> Value will range from 0 to LaserPlummetPropertyConstants.BeamBrightnessMaximum </returns>
        public abstract int GetBrightness();

        /// <inheritdoc />
        public InterfaceType InterfaceType
        {
            get
            {
                return InterfaceTypeTotalStation.LaserPlummet;
            }
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginSetBrightness(int brightness, AsyncCallback callback, object state)
        {
            // The brightness is not range-checked here; checking against 0 to
            // BeamBrightnessMaximum is left to the concrete SetBrightness.
            return AsyncHelper.BeginMethod(SetBrightness, brightness, callback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginSetBrightness(int brightness, AsyncCallback callback)
        {
            return BeginSetBrightness(brightness, callback, null);
        }

        /// <inheritdoc />
        public virtual void EndSetBrightness(IAsyncResult asyncResult)
        {
            // Any ArgumentOutOfRangeException from SetBrightness is expected to be thrown from
            // here rather than from the Begin call.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginGetBrightness(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(GetBrightness, callback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginGetBrightness(AsyncCallback callback)
        {
            return BeginGetBrightness(callback, null);
        }

        /// <inheritdoc />
        public virtual int EndGetBrightness(IAsyncResult asyncResult)
        {
            // Read back as int, matching GetBrightness; the value lies in the same 0 to maximum
            // range.
            return AsyncHelper.EndMethod<int>(asyncResult);
        }
    }
}
