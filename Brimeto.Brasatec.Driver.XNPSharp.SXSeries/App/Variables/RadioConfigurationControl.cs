/*
 * Maps the base class's radio settings onto the instrument's channel and network ID pair. Only
 * FixLength mode is offered, and every configuration comes from one factory that fills in fixed
 * values. Reads and writes then carry just the channel and network ID. Each instrument call sits
 * between CommandBegin and CommandEnd, with failures wrapped in a SensorException.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.RadioConfigurationTS;
using Brimeto.Brasatec.Interfaces.TotalStation.RadioConfigurationTS;

namespace App.Variables
{
    internal class RadioConfigurationControl : BrasatecRadioConfigurationTSBase
    {
        private readonly XnpCameraSensor sensor;

        public RadioConfigurationControl(XnpCameraSensor sensor)
        {
            this.sensor = sensor;
        }

        public override IEnumerable<RadioMode> ListSupportedRadioModes()
        {
            yield return RadioMode.FixLength;
        }

        /// <summary>
        /// Shared by CreateRadioConfiguration and GetRadioConfiguration, so both start from the
        /// same fixed values; any mode other than FixLength is rejected here as well.
        /// </summary>
        private static IRadioConfigurationTS CreateDefaultConfiguration(RadioMode mode)
        {
            if (mode != RadioMode.FixLength)
            {
                throw new ArgumentException("mode");
            }

            // The six numbers are passed to RadioConfiguration as given; only Channel and
            // NetworkId are later overwritten or sent to the instrument.
            return new RadioConfiguration(
                mode,
                0, 63,
                0, 255,
                1, 1);
        }

        public override IRadioConfigurationTS CreateRadioConfiguration(RadioMode mode)
        {
            if (!this.IsSupported(mode))
            {
                throw new ArgumentException("Given Radio mode is not supported.", "mode");
            }

            return CreateDefaultConfiguration(mode);
        }

        public override IRadioConfigurationTS GetRadioConfiguration()
        {
            // The connection check runs before CommandBegin and outside the try, so a failure here
            // is neither wrapped nor followed by CommandEnd.
            this.sensor.CheckConnected();
            this.sensor.CommandBegin("GetRadioConfiguration");
            try
            {
                int channel;
                int networkId;
                this.sensor.Instrument.GetRadioChannels(out channel, out networkId);
                // The instrument reports only the two numbers, so every other part of the returned
                // object comes from the default configuration.
                var radioConfiguration = CreateDefaultConfiguration(RadioMode.FixLength);
                radioConfiguration.Channel = channel;
                radioConfiguration.NetworkId = networkId;
                return radioConfiguration;
            }
            catch (Exception ex)
            {
                throw new Brimeto.Brasatec.SensorException("Failed to get radio configuration.", ex);
            }
            finally
            {
                // Runs on success and failure alike, keeping each CommandBegin paired with one
                // CommandEnd.
                this.sensor.CommandEnd();
            }
        }

        public override void SetRadioConfiguration(IRadioConfigurationTS radioConfiguration)
        {
            if (radioConfiguration == null)
            {
                throw new ArgumentNullException("radioConfiguration");
            }

            // Only negative values are rejected here; no upper limit is checked before the values
            // reach the instrument.
            if (radioConfiguration.Channel < 0)
            {
                throw new ArgumentException("Channel must not be smaller than zero.", "radioConfiguration");
            }

            if (radioConfiguration.NetworkId < 0)
            {
                throw new ArgumentException("NetworkId must not be smaller than zero.", "radioConfiguration");
            }

            this.sensor.CheckConnected();
            this.sensor.CommandBegin("SetRadioConfiguration");
            try
            {
                this.sensor.Instrument.SetRadioChannels(radioConfiguration.Channel, radioConfiguration.NetworkId);
            }
            catch (Exception ex)
            {
                throw new Brimeto.Brasatec.SensorException("Failed to set radio configuration.", ex);
            }
            finally
            {
                this.sensor.CommandEnd();
            }
        }
    }
}
