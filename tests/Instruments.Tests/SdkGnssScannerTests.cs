using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.DataLog;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk;
using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.DataLog;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Scanner.Points;
using Brimeto.Brasatec.Interfaces.Utilities.Point;
using Xunit;

namespace Instruments.Tests
{
    /// <summary>
    /// 011 (GNSS bases) and 012 (scanner base) with the GNSS and scanner contracts, and the datum
    /// transformation through the ITRF stand-in.
    /// </summary>
    public class SdkGnssScannerTests
    {
        [Fact]
        public void SurveyStateRaisesOnEveryAssignmentAndXFillOnlyOnChange()
        {
            var rtk = new Rtk();
            var states = new List<SurveyState>();
            var xFill = new List<XFillState>();
            rtk.SurveyStateChanged += (s, e) => states.Add(e.SurveyState);
            rtk.XFillStateChanged += (s, e) => xFill.Add(e.XFillState);

            Assert.Equal(SurveyState.NotRunning, rtk.SurveyState);
            rtk.Set(SurveyState.Running, XFillState.Ready);
            // The repeat assignment raises SurveyStateChanged again but no second
            // XFillStateChanged.
            rtk.Set(SurveyState.Running, XFillState.Ready);

            Assert.Equal(new[] { SurveyState.Running, SurveyState.Running }, states);
            Assert.Equal(new[] { XFillState.Ready }, xFill);
        }

        [Fact]
        public void ConnectionProgressReachesOnlyTheMatchingCorrectionSource()
        {
            // The first format is expected to become the source's DataFormat.
            var formats = new[] { CorrectionDataFormat.eCOR_DataFormat_RTCM32, CorrectionDataFormat.eCOR_DataFormat_CMR };
            var ntrip = new CorrectionDataSourceNTRIPSettings(formats);
            var gsm = new CorrectionDataSourceGSMSettings(formats);
            var ntripStatus = new List<GPRSNtripStartStatus>();
            var dialStatus = new List<GSMModemDialStatus>();
            ntrip.ConnectionStatusChanged += (s, e) => ntripStatus.Add(e.Status);
            gsm.DialInStatusChanged += (s, e) => dialStatus.Add(e.Status);
            var rtk = new Rtk();

            rtk.Settings = new SurveySettings { CorrectionDataSource = ntrip };
            // With the NTRIP source selected, only the NTRIP progress reaches a handler. The dial
            // status Connected goes nowhere.
            rtk.Progress(GPRSNtripStartStatus.NtripRunning, GSMModemDialStatus.Connected);
            rtk.Settings = new SurveySettings { CorrectionDataSource = gsm };
            // After switching to GSM, NTRIP Complete is dropped and only Dialing reaches the GSM
            // source.
            rtk.Progress(GPRSNtripStartStatus.Complete, GSMModemDialStatus.Dialing);

            Assert.Equal(new[] { GPRSNtripStartStatus.NtripRunning }, ntripStatus);
            Assert.Equal(new[] { GSMModemDialStatus.Dialing }, dialStatus);
            Assert.Equal(CorrectionDataFormat.eCOR_DataFormat_RTCM32, ntrip.DataFormat);
        }

        [Fact]
        public void MountPointRequestReturnsTheSelectionUnlessCancelled()
        {
            var ntrip = new CorrectionDataSourceNTRIPSettings(new CorrectionDataFormat[0]);
            Func<IEnumerable<string[]>> table = () => new[] { new[] { "MP1" }, new[] { "MP2" } };
            // With no handler, the request returns an empty string rather than null.
            Assert.Equal(string.Empty, ntrip.RequestMountPoint(table));

            // The handler is given the table loader. Picking the last row gives "MP2".
            ntrip.MountPointRequested += (s, e) => e.MountPoint = e.LoadSourceTable().Last()[0];
            Assert.Equal("MP2", ntrip.RequestMountPoint(table));

            // Handlers run in subscription order, so this Cancel follows the selection above. A
            // cancelled request returns an empty string even though MountPoint was set.
            ntrip.MountPointRequested += (s, e) => e.Cancel = true;
            Assert.Equal(string.Empty, ntrip.RequestMountPoint(table));
        }

        [Fact]
        public void PositioningParametersAreCheckedAgainstTheSupportedTypes()
        {
            var positioning = new Positioning();
            // The first argument becomes Rate. All arguments, in order, form the supported list.
            var rate = new PositioningParameterRate(PositionRate.PositionRateFiveHz, PositionRate.PositionRateOneHz);

            // Support is decided by ListSupportedPositioningParameterTypes, which yields only
            // PositionRate.
            Assert.True(positioning.IsSupported(PositioningParameterType.PositionRate));
            Assert.False(positioning.IsSupported(PositioningParameterType.MotionState));
            Assert.Equal(PositionRate.PositionRateFiveHz, rate.Rate);
            Assert.Equal(new[] { PositionRate.PositionRateFiveHz, PositionRate.PositionRateOneHz }, rate.ListSupportedPositionRates());
        }

        [Fact]
        public void DataLogCreatesEachParameterTypeAndChecksSessionSupport()
        {
            var dataLog = new DataLog();

            var diagnostic = dataLog.CreateLogParameter(LogParameterType.LogDiagnostic);
            Assert.IsType<LogPointNameParameter>(dataLog.CreateLogParameter(LogParameterType.LogPointName));
            Assert.IsType<LogFastStaticTimeParameter>(dataLog.CreateLogParameter(LogParameterType.LogFastStaticTime));
            Assert.False(diagnostic.Diagnostics);
            // A new LogDiagnostic parameter starts with Diagnostics off and a 60.0 position
            // interval.
            Assert.Equal(60.0, diagnostic.PositionInterval);
            Assert.True(dataLog.IsSupported(SurveyLogSessionType.StaticSingle, LogParameterType.LogInterval));
            // FastStatic gets an empty parameter list from ListSupportedSurveyLogParameters, so
            // LogInterval is unsupported there.
            Assert.False(dataLog.IsSupported(SurveyLogSessionType.FastStatic, LogParameterType.LogInterval));
        }

        [Fact]
        public void ScannerStateAndDataEventsFollowTheScan()
        {
            var scanner = new Scanner();
            var states = new List<ScanState>();
            var blocks = new List<ScanDataEventArgs>();
            scanner.ScanStateChanged += (s, e) => states.Add(e.ScanState);
            scanner.ScanData += (s, e) => blocks.Add(e);
            var points = new I3DPoint[] { new Cartesian3DPoint(1, 2, 3) };

            // Sent before the scanner is Scanning, so this block is not delivered and only one
            // block is recorded.
            scanner.FireScanDataEvent(points, PointFormatType.Cartesian3DPoint);
            scanner.Set(ScanState.Scanning);
            scanner.Set(ScanState.Scanning);
            scanner.FireScanDataEvent(points, PointFormatType.Cartesian3DPoint);
            scanner.Set(ScanState.Stopping);
            scanner.Complete();

            Assert.Single(blocks);
            // The event hands on the same array instance that was passed in.
            Assert.Same(points, blocks[0].PointSet);
            // The test expects exactly this sequence from the two Set(Scanning) calls,
            // Set(Stopping) and Complete.
            Assert.Equal(new[] { ScanState.Scanning, ScanState.WaitingForStopConfirmation, ScanState.Stopping, ScanState.Stopped }, states);
        }

        [Fact]
        public void DatumTransformationMovesItrf2014PositionsIntoItrf2008()
        {
            var transformation = new Rtk().CreateDatumTransformation();
            transformation.SourceFrame = new ReferenceFrameDefinition { ReferenceFrame = ReferenceFrame.Itrf2014, ReferenceFrameEpoch = ReferenceFrameEpoch.Observation };
            transformation.TargetFrame = new ReferenceFrameDefinition { ReferenceFrame = ReferenceFrame.Itrf2008, ReferenceFrameEpoch = ReferenceFrameEpoch.Observation };
            var observations = new ObservationContainer();
            observations.Add(new CoordinateObservation(new Coordinates(0, 0, 0)));
            observations.Add(new SolutionTypeObservation(SolutionType.RTK));
            observations.Add(new GpsTimeObservation(new DateTime(2010, 1, 1), 0));

            // TransformObservations is reached through the concrete DatumTransformation type.
            var result = ((DatumTransformation)transformation).TransformObservations(this, observations);

            // At 2010.0 the ITRF2014 to ITRF2008 shift is T = (1.6, 1.9, 2.4) mm and D = -0.02 ppb. On
            // the equator at longitude 0 that is dh = 1.6 mm - 0.02e-9 a, dlon = dY / a and
            // dlat = dZ / (a (1 - e^2)).
            var coordinates = result.GetObservation(ObservationType.Coordinate).Coordinates;
            // Worked value: 0.0024 m / (6378137 m * 0.99330562) = 3.788e-10 rad. Longitude is
            // 0.0019 / 6378137 = 2.979e-10 rad. Height is 0.0016 - 0.02e-9 * 6378137 = 0.0014724
            // m.
            Assert.Equal(3.7882140071e-10, coordinates.Latitude, 1e-15);
            Assert.Equal(2.9789262915e-10, coordinates.Longitude, 1e-15);
            Assert.Equal(0.00147243726, coordinates.Height, 1e-8);
            var system = result.GetObservation(ObservationType.ReferenceSystem);
            Assert.Equal(ReferenceFrame.Itrf2008, system.ReferenceFrame);
            // The epoch is expected as 2010 + 1/365 (about 2010.00274) for midnight on the first
            // day of 2010.
            Assert.Equal(2010 + 1.0 / 365, system.Epoch, 1e-9);
        }

        [Fact]
        public void DatumTransformationPublishesThePlateVelocityAsNorthEastDown()
        {
            var transformation = new Rtk().CreateDatumTransformation();
            // The source epoch is Specific while the target epoch follows the observation, which
            // the test expects to produce a plate velocity output.
            transformation.SourceFrame = new ReferenceFrameDefinition { ReferenceFrame = ReferenceFrame.Itrf2014, ReferenceFrameEpoch = ReferenceFrameEpoch.Specific };
            transformation.TargetFrame = new ReferenceFrameDefinition { ReferenceFrame = ReferenceFrame.Itrf2014, ReferenceFrameEpoch = ReferenceFrameEpoch.Observation };
            var observations = new ObservationContainer();
            observations.Add(new CoordinateObservation(new Coordinates(0, 0, 0)));
            observations.Add(new SolutionTypeObservation(SolutionType.RTK));
            observations.Add(new GpsTimeObservation(new DateTime(2020, 1, 1), 0));

            var result = ((DatumTransformation)transformation).TransformObservations(this, observations);

            // On the equator at longitude 0, north is Z, east is Y and down is -X. The North
            // American plate turns by w = (0.024, -0.694, -0.063) mas a year, so the position
            // (a, 0, 0) moves by w x r = (0, -0.063 mas a, 0.694 mas a) a year.
            var velocity = result.GetObservation(ObservationType.RTXVelocity);
            // X is north, the Z term: 0.694 mas = 3.3646e-9 rad, times 6378137 m gives 0.02146 m a
            // year. Y is east: -0.063 mas a year gives -0.00195 m. Down is zero.
            Assert.Equal(0.0214599241, velocity.X, 1e-8);
            Assert.Equal(-0.0019480911, velocity.Y, 1e-8);
            Assert.Equal(0.0, velocity.Z, 1e-8);
        }

        private class Rtk : BrasatecRtkBase
        {
            /// <summary>
            /// Progress routing reads the correction source through SurveySettings, so tests swap
            /// sources by replacing this field.
            /// </summary>
            public SurveySettings Settings;

            public void Set(SurveyState survey, XFillState xFill)
            {
                SurveyState = survey;
                XFillState = xFill;
            }

            /// <summary>
            /// Raises both kinds of progress together, so each test shows which kind the current
            /// source accepts.
            /// </summary>
            public void Progress(GPRSNtripStartStatus ntrip, GSMModemDialStatus dial)
            {
                OnRtkGprsNtripConnectionProgress(ntrip);
                OnRtkModemDialInConnectionProgress(dial);
            }

            public override SurveySettings SurveySettings => Settings;
            public override IEnumerable<LinkParameterType> ListSupportedLinkParameterTypes() => null;
            public override IEnumerable<CorrectionDataSourceType> ListSupportedCorrectionDataSourceTypes(LinkParameterType type) => null;
            public override IEnumerable<RtkFeatureType> ListSupportedRtkFeatureTypes(CorrectionDataSourceType type) => null;
            public override ILinkParameter CreateLinkParameter(LinkParameterType type) => null;
            public override ICorrectionDataSource CreateCorrectionDataSource(CorrectionDataSourceType type) => null;
            public override IRtkFeature CreateRtkFeature(RtkFeatureType type) => null;
            public override void StartSurvey(SurveySettings settings) { }
            public override void CancelStartSurvey() { }
            public override void EndSurvey() { }
            public override void DisconnectCorrectionSource(LinkParameterType type) { }
        }

        private class Positioning : BrasatecPositioningBase
        {
            public Positioning() : base(null) { }

            public override IEnumerable<PositioningParameterType> ListSupportedPositioningParameterTypes()
            {
                yield return PositioningParameterType.PositionRate;
            }

            public override IPositioningParameter CreatePositioningParameter(PositioningParameterType type) => null;
            public override void StartPositioning(PositioningSettings settings) { }
            public override void StopPositioning() { }
        }

        private class DataLog : BrasatecDataLogSurveyBase
        {
            public override ISurveyLogSession RunningSurveyLogSession { get; set; }
            public override LogSettings CurrentLogSettings { get; set; }
            public override double LogInterval { get; protected set; }
            public override bool IsLoggingActive { get; protected set; }
            public override SurveyMotionState CurrentSurveyMotionState { get; protected set; }
            public override ISurveyLogSession StartSurvey(LogSettings logSettings) => null;
            public override void EndSurvey() { }
            public override IEnumerable<SurveyLogSessionType> ListSupportedSessionTypes() => new[] { SurveyLogSessionType.StaticSingle };

            public override IEnumerable<LogParameterType> ListSupportedSurveyLogParameters(SurveyLogSessionType type)
            {
                return type == SurveyLogSessionType.StaticSingle ? new LogParameterType[] { LogParameterType.LogInterval } : new LogParameterType[0];
            }
        }

        private class Scanner : BrasatecScannerBase
        {
            public Scanner() : base(null) { }

            /// <summary>
            /// Assigning ScanningState drives ScanStateChanged and decides whether scan data is
            /// delivered.
            /// </summary>
            public void Set(ScanState state) => ScanningState = state;
            public void Complete() => FireScanComplete();
            public override void StartScan(IScanParameter scanParameter) { }
            public override void StopScan() { }
            public override void SuspendScan() { }
            public override void ResumeScan() { }
            public override IScanParameter CreateScanParameter() => null;
        }
    }
}
