/*
 * Exposes the camera sensor's one internal status light through the Brasatec status light API,
 * translating between StatusLightState values and the instrument's OperatingMode2 settings. Each
 * instrument read or write is bracketed by CommandBegin and CommandEnd on the shared sensor, with
 * CommandEnd in a finally block so the pair stays balanced when the call fails. Instrument errors
 * surface as a SensorException that wraps the original exception.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon.Interfaces.StatusLight;
using Brimeto.Brasatec.Interfaces.StatusLight;

namespace App.Variables
{
    class StatusLightAdapter : BrasatecStatusLightBase
    {
        readonly XnpCameraSensor sensor;

        public StatusLightAdapter(XnpCameraSensor cameraSensor)
        {
            sensor = cameraSensor;
        }

        public override IEnumerable<StatusLightType> ListSupportedStatusLightTypes()
        {
            yield return StatusLightType.InternalLight;
        }

        /// <summary>
        /// Fails for any type that the base class's IsSupported check rejects. Otherwise it returns
        /// a fresh configuration in the Off state, allowing On, Off and Blink, without touching the
        /// instrument.
        /// </summary>
        public override IStatusLightConfiguration CreateStatusLightConfiguration(StatusLightType type)
        {
            if (!IsSupported(type))
            {
                throw new NotSupportedException(string.Format("Status light type {0} is not Supported", type));
            }

            return new StatusLightConfiguration(type, 100, StatusLightState.Off, ListSupportedStates());
        }

        static IEnumerable<StatusLightState> ListSupportedStates()
        {
            yield return StatusLightState.On;
            yield return StatusLightState.Off;
            yield return StatusLightState.Blink;
        }

        /// <summary>
        /// Because this is an iterator, the connection check and the instrument read run only when
        /// the caller starts enumerating. The command is closed before the single result is
        /// yielded.
        /// </summary>
        public override IEnumerable<IStatusLightConfiguration> GetStatusLightConfiguration()
        {
            sensor.CheckConnected();
            sensor.CommandBegin("GetStatusLightConfiguration");

            OperatingMode2 mode;

            try
            {
                mode = sensor.Instrument.GetSettings();
            }
            catch (Exception ex)
            {
                throw new SensorException("Failed to get status light configuration.", ex);
            }
            finally
            {
                sensor.CommandEnd();
            }

            // This mapping sits outside the try block, so a mode other than a, b or c throws an
            // ArgumentOutOfRangeException that is not wrapped.
            yield return new StatusLightConfiguration(StatusLightType.InternalLight, 100, ToStatusLightState(mode), ListSupportedStates());
        }

        /// <summary>
        /// Applies the entries in sequence order, one ApplySettings call per InternalLight entry,
        /// all within one command. An empty sequence opens and closes the command but changes
        /// nothing.
        /// </summary>
        public override void SetStatusLightConfiguration(IEnumerable<IStatusLightConfiguration> statusLightConfiguration)
        {
            var lightType = default(StatusLightType);

            sensor.CheckConnected();
            sensor.CommandBegin("SetStatusLightConfiguration");

            try
            {
                foreach (var configuration in statusLightConfiguration)
                {
                    lightType = configuration.LightType;

                    switch (lightType)
                    {
                        case StatusLightType.InternalLight:

                            sensor.Instrument.ApplySettings(ToOperatingMode(configuration.LightState));
                            break;

                        // Thrown inside the try block, so callers receive it as the inner
                        // exception of a SensorException. Entries before it have already been
                        // applied.
                        default:
                            throw new NotSupportedException(string.Format("Status light type {0} is not Supported", configuration.LightType));
                    }
                }
            }
            catch (Exception ex)
            {
                throw new SensorException("Failed to set status light configuration.", ex);
            }
            finally
            {
                sensor.CommandEnd();
            }
        }

        /// <summary>
        /// Inverse of ToStatusLightState (On to b, Off to a, Blink to c), so a state read back
        /// after setting it matches the state that was set.
        /// </summary>
        static OperatingMode2 ToOperatingMode(StatusLightState state)
        {
            switch (state)
            {
                case StatusLightState.On:
                    return OperatingMode2.b;

                case StatusLightState.Off:
                    return OperatingMode2.a;

                case StatusLightState.Blink:
                    return OperatingMode2.c;

                default:
                    throw new ArgumentOutOfRangeException("Unsupported status light state.");
            }
        }

        static StatusLightState ToStatusLightState(OperatingMode2 mode)
        {
            switch (mode)
            {
                case OperatingMode2.a:
                    return StatusLightState.Off;

                case OperatingMode2.b:
                    return StatusLightState.On;

                case OperatingMode2.c:
                    return StatusLightState.Blink;

                default:
                    throw new ArgumentOutOfRangeException("Unsupported illumination state");
            }
        }
    }
}
