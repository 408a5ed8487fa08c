/*
 * Adapts a simulated GNSS sensor to the satellite base class. It relays the simulator's satellite
 * updates only while streaming, and forces the streaming state to NotStreaming when the sensor
 * disconnects. It also converts between mask parameter objects and the simulator's flat settings.
 * The simulator holds the real mask values: GetSatelliteMask and SetSatelliteMask both start by
 * reading them through GetSettings, and this class stores none of its own.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.Driver.MockGnss;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Satellites;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Gnss.Satellites;

namespace App
{

       internal class MockSatellites : BrasatecSatellitesBase
       {
        /// <summary>
        /// Supplies the Simulator that holds mask settings and emits satellite data, and the error
        /// check run before most operations.
        /// </summary>
        private readonly MockSensor sensor;

        public MockSatellites(MockSensor mockSensor)
        {
            sensor = mockSensor;
            // Subscribing here means updates can arrive before streaming starts;
            // OnNewSatelliteValues discards them until the state is Streaming.
            sensor.Simulator.NewSatelliteValues += OnNewSatelliteValues;
            sensor.ConnectionStateChanged += OnConnectionStateChanged;
        }

private void OnConnectionStateChanged( object sender, ConnectionStateChangedEventArgs e)
        {
            // Only a disconnect changes the state, so after reconnecting, streaming stays off
            // until StartSatelliteStreaming is called again.
            if (e.ConnectionState == ConnectionState.Disconnected)
            {
                CurrentStreamingState = StreamingState.NotStreaming;
            }
        }

        private void OnNewSatelliteValues( object sender, SatelliteUpdateEventArgs e )
        {
               // Updates arriving while Starting, Stopping or NotStreaming are dropped, including
               // any raised inside StartSatelliteUpdates before the state becomes Streaming.
               if (CurrentStreamingState == StreamingState.Streaming)
            {OnSatellitesUpdate(e.SatelliteContainer);}
        }

               public override IEnumerable<SatelliteMaskParameterType> ListSupportedSatelliteMaskParameterTypes()
        {
            // These six types are exactly the ones CreateSatelliteMaskParameter builds and
            // GetSatelliteMask returns.
            yield return SatelliteMaskParameterType.MinimumElevation;
            yield return SatelliteMaskParameterType.TrackGps;
            yield return SatelliteMaskParameterType.TrackGlonass;
            yield return SatelliteMaskParameterType.TrackGalileo;
            yield return SatelliteMaskParameterType.TrackBeiDou;
            yield return SatelliteMaskParameterType.TrackQzss;
        }

        public override ISatelliteMaskParameter CreateSatelliteMaskParameter(SatelliteMaskParameterType satelliteMaskParameterType)
        {
            if (!IsSupported(satelliteMaskParameterType))
            {
                                throw new ArgumentException("Satellite mask parameter type not supported.", "satellite mask parameter type")
                ;
            }

            if (satelliteMaskParameterType == SatelliteMaskParameterType.MinimumElevation)
            {
                // New parameters get the bounds 0.0 and 90.0 and a default of 10.0, not the
                // simulator's current minimum elevation.
                return new SatelliteMaskParameterMinElevation(0.0, 90.0)
                {
                    MinElevation = 10.0
                };
            }
            if (satelliteMaskParameterType == SatelliteMaskParameterType.TrackGps)
            {
                return new SatelliteMaskParameterTrackGPS()
                {
                    TrackGPS = true
                };
            }
            if (satelliteMaskParameterType == SatelliteMaskParameterType.TrackGlonass)
            {
                return new SatelliteMaskParameterTrackGlonass()
                {
                    TrackGlonass = true
                };
            }
            if (satelliteMaskParameterType == SatelliteMaskParameterType.TrackGalileo)
            {
                return new SatelliteMaskParameterTrackGalileo()
                {
                    TrackGalileo = true
                };
            }
            if (satelliteMaskParameterType == SatelliteMaskParameterType.TrackBeiDou)
            {
                return new SatelliteMaskParameterTrackBeiDou()
                {
                    TrackBeiDou = true
                };
            }
            if (satelliteMaskParameterType == SatelliteMaskParameterType.TrackQzss)
            {
                return new SatelliteMaskParameterTrackQZSS()
                {
                    TrackQZSS = true
                };
            }
            // Reached only if a type passes IsSupported yet matches none of the six branches
            // above.
            return null;
        }

        public override SatelliteMask GetSatelliteMask()
        {
            double minElevation;
            double maxElevation;
            bool trackGPS;
            bool trackGlonass;
            bool trackGalileo;
            bool trackBeiDou;
            bool trackQZSS;
            // Only minElevation and the five track flags go into the mask; the elevation parameter
            // keeps the fixed bounds 0.0 and 90.0.
            sensor.Simulator.GetSettings(out minElevation, out maxElevation, out trackGPS, out trackGlonass, out trackGalileo, out trackBeiDou, out trackQZSS);

            return new SatelliteMask(new List<ISatelliteMaskParameter>
            {
                new SatelliteMaskParameterMinElevation(0.0, 90.0)
                {
                    MinElevation = minElevation
                },
                new SatelliteMaskParameterTrackGPS()
                {
                    TrackGPS = trackGPS
                },
                new SatelliteMaskParameterTrackGlonass()
                {
                    TrackGlonass = trackGlonass
                },
                new SatelliteMaskParameterTrackGalileo()
                {
                    TrackGalileo = trackGalileo
                },
                new SatelliteMaskParameterTrackBeiDou()
                {
                    TrackBeiDou = trackBeiDou
                },
                new SatelliteMaskParameterTrackQZSS()
                {
                    TrackQZSS = trackQZSS
                }
            });
        }

        public override void SetSatelliteMask(SatelliteMask satelliteMask)
        {
            bool trackBeiDou;
            bool trackQZSS;
            bool trackGalileo;
            bool trackGPS;
            bool trackGlonass;
            double maxElevation;
            SatelliteMaskParameterType type;
            if (satelliteMask == null)
            {
                throw new ArgumentNullException("Satellite Mask");
            }
            double minElevation = 0.0;
            // Starting from the current settings makes a partial mask change only what it names.
            // For example, a mask holding just TrackGps = false leaves the minimum elevation and
            // the other four flags as the simulator had them.
            sensor.Simulator.GetSettings(out minElevation, out maxElevation, out trackGPS, out trackGlonass, out trackGalileo, out trackBeiDou, out trackQZSS);
            foreach (ISatelliteMaskParameter parameter in satelliteMask.Parameters)
            {
                type = parameter.Type;
                // A parameter type not listed below is skipped. If a type appears twice, the later
                // value wins. Each cast requires the object to implement the interface matching
                // its Type, otherwise an InvalidCastException stops the loop before SetSettings
                // runs, leaving the simulator unchanged.
                switch (type)
                {
                    case SatelliteMaskParameterType.MinimumElevation:
                        minElevation = ((ISatelliteMaskParameterMinElevation)parameter).MinElevation;
                        break;
                    case SatelliteMaskParameterType.TrackGps:
                        trackGPS = ((ISatelliteMaskParameterTrackGPS)parameter).TrackGPS;
                        break;
                    case SatelliteMaskParameterType.TrackGlonass:
                        trackGlonass = ((ISatelliteMaskParameterTrackGlonass)parameter).TrackGlonass;
                        break;
                    case SatelliteMaskParameterType.TrackGalileo:
                        trackGalileo = ((ISatelliteMaskParameterTrackGalileo)parameter).TrackGalileo;
                        break;
                    case SatelliteMaskParameterType.TrackBeiDou:
                        trackBeiDou = ((ISatelliteMaskParameterTrackBeiDou)parameter).TrackBeiDou;
                        break;
                    case SatelliteMaskParameterType.TrackQzss:
                        trackQZSS = ((ISatelliteMaskParameterTrackQZSS)parameter).TrackQZSS;
                        break;
                }
            }
            // The simulator setter takes no maximum elevation, so the value read above is not
            // written back.
            sensor.Simulator.SetSettings(minElevation, trackGPS, trackGlonass, trackGalileo, trackBeiDou, trackQZSS);
        }

        public override void StartSatelliteStreaming()
        {
            // The error check runs before any state change, so if it throws, the streaming state
            // is left as it was.
            sensor.ThrowSensorErrors();
            CurrentStreamingState = StreamingState.Starting;
            // If this call throws, the state remains Starting rather than returning to
            // NotStreaming.
            sensor.Simulator.StartSatelliteUpdates();
            CurrentStreamingState = StreamingState.Streaming;
        }

        public override void StopSatelliteStreaming()
        {
            sensor.ThrowSensorErrors();
            CurrentStreamingState = StreamingState.Stopping;
            // If this call throws, the state remains Stopping.
            sensor.Simulator.StopSatelliteUpdates();
            CurrentStreamingState = StreamingState.NotStreaming;
        }

        public override void SetSatelliteEnabled(ISatellite satellite, bool enabled)
        {
            if (satellite == null)
            {
                // The sensor error check is not run for this call; only a null satellite is
                // rejected.
                throw new ArgumentNullException("Satellite");
            }
            // The simulator applies the change per satellite, independently of the system-wide
            // track flags in the mask.
            sensor.Simulator.SetSatelliteEnabled(satellite, enabled);
        }

        public override void ResetSatelliteTracking()
        {
            // Only raises sensor errors; no simulator state is touched.
            sensor.ThrowSensorErrors();
        }

        public override IEnumerable<SatelliteType> ListSupportedSatelliteTypes()
        {
            // GPS and GLONASS each offer two signal types, and Galileo, BeiDou and QZSS one each.
            yield return SatelliteType.Gps_L1CA;
            yield return SatelliteType.Gps_L2C;
            yield return SatelliteType.Glonass_L1CA;
            yield return SatelliteType.Glonass_L2CA;
            yield return SatelliteType.Galileo_E1;
            yield return SatelliteType.Beidou_B1;
            yield return SatelliteType.Qzss_L1CA;
        }
    }
}
