using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Antenna;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Satellites;
using Brimeto.Brasatec.Driver.MockGnss;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Antenna;
using Brimeto.Brasatec.Interfaces.Gnss.ElectronicBubble;
using Brimeto.Brasatec.Interfaces.Gnss.NMEAOutput;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;
using Brimeto.Brasatec.Interfaces.Gnss.RtxQuickStart;
using Brimeto.Brasatec.Interfaces.Gnss.Satellites;
using Brimeto.Brasatec.Interfaces.Gnss.Subscriptions;
using Brimeto.Brasatec.Interfaces.Power;
using Brimeto.Brasatec.Interfaces.SensorProperties;
using Brimeto.Brasatec.Interfaces.Subscriptions;
using Xunit;

namespace Instruments.Tests
{
    /// <summary>
    /// 005, the mock GNSS receiver, joined as the program joins it: the driver is made the way
    /// DriverManagerBase makes it once its licence check has passed (non-public constructor, null
    /// licence), then CreateSensor, connect over loopback settings, GetInterface.
    /// </summary>
    public class MockGnssTests : IDisposable
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(5);

        private readonly IDriver _driver;
        private readonly ISensor _sensor;

        public MockGnssTests()
        {
            var constructor = typeof(MockDriver).GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic)
                .Single(c => c.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(IApplicationLicense) }));
            _driver = (IDriver)constructor.Invoke(new object[] { null });
            _sensor = _driver.CreateSensor();
        }

        public void Dispose() => _driver.Dispose();

        private T Connected<T>() where T : class, IBrasatecInterface
        {
            if (_sensor.ConnectionState != ConnectionState.Connected)
            {
                var ip = (IConnectionParameterIPSettings)_sensor.CreateConnectionParameter(ConnectionParameterType.Ip);
                ip.Host = IPAddress.Loopback.ToString();
                ip.Port = 5555;
                _sensor.EndConnect(_sensor.BeginConnect(new ConnectionSettings(ConnectionType.Tcp, new[] { ip }), null));
            }

            return _sensor.GetInterface<T>();
        }

        private MockSimulator Simulator => ((MockSensor)_sensor).Simulator;

        /// <summary>
        /// The simulator's sky. No tick reads it before satellite streaming starts, so a test may change it until then.
        /// </summary>
        private List<Satellite> Sky() => (List<Satellite>)typeof(MockSimulator).GetField("_availableSatellites", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Simulator);

        private object CallSimulator(string method, params object[] arguments) =>
            typeof(MockSimulator).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Simulator, arguments);

        private static IObservationContainer NextFix(IBrasatecPositioning positioning)
        {
            var fixes = new BlockingCollection<IObservationContainer>();
            positioning.NewPositioningObservations += (s, e) => fixes.Add(e.GetObservations());
            if (positioning.CurrentStreamingState != StreamingState.Streaming)
            {
                positioning.StartPositioning(new PositioningSettings(Enumerable.Empty<IPositioningParameter>()));
            }

            Assert.True(fixes.TryTake(out var fix, Wait));
            return fix;
        }

        private SurveySettings NtripSurvey(IBrasatecRtkSurvey rtk) => new SurveySettings
        {
            LinkParameter = rtk.CreateLinkParameter(LinkParameterType.InternalInternet),
            CorrectionDataSource = rtk.CreateCorrectionDataSource(CorrectionDataSourceType.NTRIP)
        };

        [Fact]
        public void Positioning_StreamsAutonomousFixesUntilStopped()
        {
            var positioning = Connected<IBrasatecPositioning>();

            var fix = NextFix(positioning);

            Assert.Equal(StreamingState.Streaming, positioning.CurrentStreamingState);
            Assert.Equal(HDSolutionType.Autonomous, fix.GetObservation(ObservationType.HDSolutionType).HDSolutionType);
            Assert.True(fix.HasObservation(ObservationType.Coordinate));
            positioning.StopPositioning();
            Assert.Equal(StreamingState.NotStreaming, positioning.CurrentStreamingState);
        }

        [Fact]
        public void OptionCode_InitialPositionPlacesTheFixes()
        {
            // The code's '.' separator holds under a culture whose decimal separator is ','.
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Connected<IBrasatecOptionCode>().InstallOptionCode("initpos:0.5,1.5,100;");
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }

            var coordinates = NextFix(Connected<IBrasatecPositioning>()).GetObservation(ObservationType.Coordinate).Coordinates;

            Assert.InRange(coordinates.Latitude, 0.4996, 0.5004);
            Assert.InRange(coordinates.Longitude, 1.4996, 1.5004);
            Assert.InRange(coordinates.Height, 99.0, 101.0);
        }

        [Fact]
        public void OptionCode_UnknownCodeIsRejected()
        {
            var ex = Assert.Throws<BrasatecException>(() => Connected<IBrasatecOptionCode>().InstallOptionCode("initpos:north;"));
            Assert.Equal(1508, ex.ErrorCode);
        }

        [Fact]
        public void RtkSurvey_RunsWithReferenceStationUpdatesUntilEnded()
        {
            var rtk = Connected<IBrasatecRtkSurvey>();
            var stations = new BlockingCollection<ReferenceStation>();
            rtk.ReferenceStationUpdated += (s, e) => stations.Add(e.ReferenceStation);
            var settings = NtripSurvey(rtk);

            rtk.StartSurvey(settings);

            Assert.Equal(SurveyState.Running, rtk.SurveyState);
            Assert.Same(settings, rtk.SurveySettings);
            Assert.True(stations.TryTake(out var station, Wait));
            Assert.Equal("NTRIP", station.Name);
            Assert.Equal(HDSolutionType.HDRTK, NextFix(Connected<IBrasatecPositioning>()).GetObservation(ObservationType.HDSolutionType).HDSolutionType);

            rtk.EndSurvey();

            Assert.Equal(SurveyState.NotRunning, rtk.SurveyState);
            Assert.Null(rtk.SurveySettings);
        }

        [Fact]
        public void RtkSurvey_CancelledStartFailsAndLeavesNoSurvey()
        {
            var rtk = Connected<IBrasatecRtkSurvey>();

            var start = rtk.BeginStartSurvey(NtripSurvey(rtk), null);
            SpinWait.SpinUntil(() => rtk.SurveyState == SurveyState.Starting, Wait);
            Thread.Sleep(300);
            rtk.CancelStartSurvey();

            Assert.Throws<Brimeto.Brasatec.OperationCanceledException>(() => rtk.EndStartSurvey(start));
            Assert.Null(rtk.SurveySettings);
        }

        [Fact]
        public void Satellites_MaskIsKeptAndDisabledSatelliteIsReported()
        {
            var satellites = Connected<IBrasatecSatellites>();
            var parameters = satellites.ListSupportedSatelliteMaskParameterTypes().Select(satellites.CreateSatelliteMaskParameter).ToList();
            parameters.OfType<ISatelliteMaskParameterMinElevation>().Single().MinElevation = 0.0;
            parameters.OfType<ISatelliteMaskParameterTrackQZSS>().Single().TrackQZSS = false;
            satellites.SetSatelliteMask(new SatelliteMask(parameters));

            var mask = satellites.GetSatelliteMask().Parameters.ToList();
            Assert.Equal(0.0, mask.OfType<ISatelliteMaskParameterMinElevation>().Single().MinElevation);
            Assert.True(mask.OfType<ISatelliteMaskParameterTrackBeiDou>().Single().TrackBeiDou);
            Assert.False(mask.OfType<ISatelliteMaskParameterTrackQZSS>().Single().TrackQZSS);

            var updates = new BlockingCollection<ISatelliteContainer>();
            satellites.SatellitesUpdate += (s, e) => updates.Add(e.SatelliteContainer);
            satellites.StartSatelliteStreaming();
            Assert.True(updates.TryTake(out var sky, Wait));

            // With no elevation mask the first satellite of the sky is listed first, and it is never
            // the one taken out of the sky; the enabled state is synced every 20th tick (10 s).
            var first = sky.Satellites.First();
            satellites.SetSatelliteEnabled(first, false);
            Assert.True(SpinWait.SpinUntil(() => !first.Enabled, TimeSpan.FromSeconds(12)));

            satellites.StopSatelliteStreaming();
            Assert.Equal(StreamingState.NotStreaming, satellites.CurrentStreamingState);
        }

        [Fact]
        public void Satellites_UntrackedGpsIsNotReported()
        {
            var satellites = Connected<IBrasatecSatellites>();
            var parameters = satellites.ListSupportedSatelliteMaskParameterTypes().Select(satellites.CreateSatelliteMaskParameter).ToList();
            parameters.OfType<ISatelliteMaskParameterTrackGPS>().Single().TrackGPS = false;
            satellites.SetSatelliteMask(new SatelliteMask(parameters));
            Sky().Add(new Satellite { SatelliteType = SatelliteType.GPS, Number = 5, Elevation = 1.0 });

            var updates = new BlockingCollection<ISatelliteContainer>();
            satellites.SatellitesUpdate += (s, e) => updates.Add(e.SatelliteContainer);
            satellites.StartSatelliteStreaming();

            Assert.True(updates.TryTake(out var sky, Wait));
            Assert.DoesNotContain(sky.Satellites, satellite => satellite.SatelliteType == SatelliteType.GPS);
        }

        [Fact]
        public void Satellites_SkyOfOneSatelliteSurvivesTheRefresh()
        {
            // Each 20th-tick refresh removes a satellite one time in five; a sky of one keeps it.
            for (int i = 0; i < 30; i++)
            {
                Sky().RemoveRange(1, Sky().Count - 1);
                CallSimulator("RefreshAvailableSatellites");
            }

            Assert.NotEmpty(Sky());
        }

        [Fact]
        public void ElectronicBubble_StreamsTiltAndKeepsTheCalibrationAgeLimit()
        {
            var bubble = Connected<IBrasatecElectronicBubbleBeta>();
            var tilts = new BlockingCollection<TiltValues>();
            bubble.TiltValuesChanged += (s, e) => tilts.Add(e.TiltValues);

            bubble.StartStreamingTiltValues();

            Assert.Equal(StreamingState.Streaming, bubble.StreamingState);
            Assert.True(tilts.TryTake(out var tilt, Wait));
            Assert.InRange(tilt.X, 0.0, 1.0);
            bubble.StopStreamingTiltValues();
            Assert.Equal(StreamingState.Stopped, bubble.StreamingState);

            // A cancelled calibration does not cancel the next one.
            CallSimulator("CancelTiltCalibration");
            bubble.StartStreamingTiltValues();
            CallSimulator("CompleteTiltCalibration", 0);
            Assert.Equal(ElectronicBubbleState.Ok, bubble.ElectronicBubbleState);
            bubble.StopStreamingTiltValues();

            bubble.SetCalibrationAgeLimit(30);
            Assert.Equal(30, bubble.GetCalibrationAgeInformation().CalibrationAgeLimit);
        }

        [Fact]
        public void Antenna_InternalIsFixedAndExternalIsAsSet()
        {
            var antenna = Connected<IBrasatecAntenna>();

            antenna.SetAntenna(new AntennaExternal(7, "ABC123456789"));

            var internalAntenna = antenna.GetAntenna(AntennaType.Internal);
            Assert.Equal(90, internalAntenna.ID);
            Assert.Equal("12345678", internalAntenna.SerialNumber);
            var external = antenna.GetAntenna(AntennaType.External);
            Assert.Equal(7, external.ID);
            Assert.Equal("23456789", external.SerialNumber);
        }

        [Fact]
        public void NmeaOutput_ListsPortsAndConfiguresOne()
        {
            var nmea = Connected<IBrasatecNmeaOutputBeta>();

            Assert.Equal(5, nmea.ListSupportedNmeaDevicePort().Count());
            var settings = nmea.CreateNmeaOutputSettings(NmeaDevicePort.SerialOne);
            Assert.Same(NmeaDevicePort.SerialOne, settings.DevicePort);
            nmea.ConfigureNmeaOutput(settings);
        }

        [Fact]
        public void RtxQuickStart_InitializesFromTheInitialState()
        {
            var rtx = Connected<IBrasatecRtxQuickStartBeta>();

            rtx.InitRtxReferencePosition(new Coordinates(1.5, 0.5, 100));
            rtx.CompleteInitialization();

            Assert.Equal(RtxInitializationState.NotInitialized, rtx.CurrentState);
        }

        [Fact]
        public void Subscriptions_OnlyRtxIsInstalled()
        {
            var subscriptions = Connected<IBrasatecSubscriptions>();

            Assert.Equal(new SubscriptionType[] { SubscriptionTypeGnss.RTX, SubscriptionTypeGnss.xFill }, subscriptions.ListSupportedSubscriptionTypes());
            var rtx = subscriptions.GetSubscription(SubscriptionTypeGnss.RTX);
            Assert.Equal(30, Math.Round((rtx.End - rtx.Start).TotalDays));
            Assert.Null(subscriptions.GetSubscription(SubscriptionTypeGnss.xFill));
        }

        [Fact]
        public void SensorPropertiesAndPower_AreTheMockBases()
        {
            var properties = Connected<IBrasatecSensorProperties>();
            Assert.Equal("0815", properties.GetProperty(SensorPropertyType.SerialNumber).Value);

            var power = Connected<IBrasatecPower>();
            var batteries = power.GetPowerSources<IInternalBattery>().ToList();
            Assert.Equal(2, batteries.Count);
            Assert.Same(batteries[0], power.CurrentPowerSource);
        }

        [Fact]
        public void CallsBeforeConnect_ThrowNotConnected()
        {
            Assert.Throws<NotConnectedException>(() => _sensor.GetInterface<IBrasatecOptionCode>().InstallOptionCode("initpos:0,0,0;"));
            Assert.Throws<NotConnectedException>(() => _sensor.GetInterface<IBrasatecPositioning>().StartPositioning(new PositioningSettings(Enumerable.Empty<IPositioningParameter>())));
            Assert.Throws<NotConnectedException>(() => _sensor.GetInterface<IBrasatecRtkSurvey>().EndSurvey());
        }
    }
}
