using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon.Interfaces.Calibration;
using Brimeto.Brasatec.DriverCommon.Interfaces.Display;
using Brimeto.Brasatec.DriverCommon.Interfaces.StatusLight;
using Brimeto.Brasatec.DriverCommon.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.Display;
using Brimeto.Brasatec.Interfaces.StatusLight;
using Brimeto.Brasatec.Interfaces.Utilities.Types;
using Xunit;

namespace Instruments.Tests
{
    /// <summary>
    /// 015 (common driver features) over the common Interfaces.* contracts of 024.
    /// </summary>
    public class SdkCommonTests
    {
        private sealed class Result : ICalibrationResult
        {
            public CalibrationResultType CalibrationResultType { get; set; }
        }

        private sealed class Calibration : BrasatecCalibrationBase
        {
            public List<CalibrationContainer> Containers = new List<CalibrationContainer>();

            protected override IEnumerable<CalibrationContainer> Calibrations => Containers;
        }

        private sealed class TiltCalibration : TiltSensorCalibration
        {
            public override IEnumerable<ICalibrationStep> Steps => Enumerable.Empty<ICalibrationStep>();
            public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes() => null;
            public override ICalibrationParameter CreateParameter(CalibrationParameterType type) => null;
            public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes() => null;
            public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type) => null;
            public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters) { }
            public override void EndRunCalibration(IAsyncResult asyncResult) { }
        }

        /// <summary>
        /// Confirms every step as soon as it waits for input; cancels the step named.
        /// </summary>
        private static CalibrationRunner Runner(ICalibrationStep cancel, params ICalibrationStep[] steps)
        {
            return new CalibrationRunner(step =>
            {
                if (step.State == CalibrationState.WaitingForInput)
                {
                    if (step == cancel) step.Cancel(); else step.Confirm();
                }
            }, steps);
        }

        [Fact]
        public void RunSteps_RunsConfirmedStepsInOrderAndGathersResults()
        {
            var log = new List<string>();
            var type = new CalibrationResultType<Result>("r");
            var result = new Result { CalibrationResultType = type };
            var measure = new CalibrationStepAutomatic(AutomaticAction.Measure, p => log.Add("measure"));
            var aim = new CalibrationStepManual(ManualAction.Backsight, p => log.Add("aim"));
            var results = new CalibrationStepResult(p => new ICalibrationResult[] { result });

            var state = Runner(null, measure, aim, results).RunSteps(new ICalibrationParameter[0]);

            Assert.Equal(CalibrationState.Completed, state);
            Assert.Equal(new[] { "measure", "aim" }, log);
            Assert.All(new CalibrationStep[] { measure, aim, results }, s => Assert.Equal(CalibrationState.Succeeded, s.State));
            Assert.Same(result, results.GetCalibrationResult(type));
        }

        [Fact]
        public void RunSteps_CancelledStepStopsTheRunAndResetsAllSteps()
        {
            var log = new List<string>();
            var first = new CalibrationStepAutomatic(AutomaticAction.Measure, p => log.Add("first"));
            var second = new CalibrationStepAutomatic(AutomaticAction.ChangeFace, p => log.Add("second"));

            var state = Runner(second, first, second).RunSteps(new ICalibrationParameter[0]);

            Assert.Equal(CalibrationState.Canceled, state);
            Assert.Equal(new[] { "first" }, log);
            Assert.Equal(CalibrationState.NotStarted, first.State);
            Assert.Equal(CalibrationState.NotStarted, second.State);
        }

        [Fact]
        public void RunSteps_FailingActionRethrowsAndResetsAllSteps()
        {
            var first = new CalibrationStepAutomatic(AutomaticAction.Measure, p => { });
            var failing = new CalibrationStepAutomatic(AutomaticAction.Process, p => throw new InvalidOperationException("boom"));

            Assert.Throws<InvalidOperationException>(() => Runner(null, first, failing).RunSteps(new ICalibrationParameter[0]));

            Assert.Equal(CalibrationState.NotStarted, first.State);
            Assert.Equal(CalibrationState.NotStarted, failing.State);
        }

        [Fact]
        public void CalibrationBase_FindsContainerByTypeAndRaisesActiveTypeChangeOnce()
        {
            var container = new TiltCalibration();
            var calibration = new Calibration();
            calibration.Containers.Add(container);
            var raised = new List<CalibrationType>();
            calibration.ActiveCalibrationTypeChanged += (s, e) => raised.Add(e.CalibrationType);

            calibration.ActiveCalibrationType = container.Type;
            calibration.ActiveCalibrationType = container.Type;

            Assert.Same(container, calibration.GetCalibration(CalibrationType.TiltSensorCalibration));
            Assert.Null(calibration.GetCalibration(CalibrationType.MagnetometerCalibration));
            Assert.Equal(new CalibrationType[] { CalibrationType.TiltSensorCalibration }, raised);
        }

        [Fact]
        public void Frames_RejectInvalidLimitsAndVertices()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => new FrameRectangular(2.0, 1.0));
            Assert.Throws<ArgumentOutOfRangeException>(() => new FrameRectangular(0.0, 4.0));

            var rect = new FrameRectangular(0.5, 2.0);
            Assert.Throws<ArgumentOutOfRangeException>(() => rect.SetOppositeCorners(new HaVaAngles(0.0, 0.2), new HaVaAngles(1.0, 1.0)));
            Assert.Throws<ArgumentException>(() => rect.SetOppositeCorners(new HaVaAngles(), new HaVaAngles(1.0, 1.0)));

            var polygon = new FramePolygonal(0.0, Math.PI);
            Assert.Throws<ArgumentException>(() => polygon.VertexList = new List<HaVaAngles> { new HaVaAngles(0.1, 1.0), new HaVaAngles(0.2, 1.0) });
            Assert.Throws<ArgumentOutOfRangeException>(() => polygon.VertexList = new List<HaVaAngles> { new HaVaAngles(0.1, 1.0), new HaVaAngles(6.9, 1.0), new HaVaAngles(0.2, 2.0) });
        }

        [Fact]
        public void FrameRectangular_SpanWrapsThroughZeroAndComplementSpansTheRest()
        {
            var rect = new FrameRectangular(0.0, Math.PI);
            rect.SetOppositeCorners(new HaVaAngles(6.0, 1.0), new HaVaAngles(0.5, 1.5));
            var complement = new FrameRectangularComplementary(0.0, Math.PI);
            complement.SetOppositeCorners(new HaVaAngles(6.0, 1.0), new HaVaAngles(0.5, 1.5));

            Assert.Equal(0.5 + 2 * Math.PI - 6.0, rect.HorizontalSpan, 9);
            Assert.Equal(0.5, rect.VerticalSpan, 9);
            Assert.True(rect.IsValid);
            Assert.Equal(6.0 - 0.5, complement.HorizontalSpan, 9);
            Assert.False(rect.Equals(complement));
        }

        [Fact]
        public void FramePolygonal_BoundingFrameEnclosesVerticesAndTurnsComplementaryWhenWide()
        {
            var narrow = new FramePolygonal(0.0, Math.PI);
            narrow.VertexList = new List<HaVaAngles> { new HaVaAngles(0.2, 1.0), new HaVaAngles(0.8, 1.2), new HaVaAngles(0.5, 1.6) };
            var wide = new FramePolygonal(0.0, Math.PI);
            wide.VertexList = new List<HaVaAngles> { new HaVaAngles(0.5, 1.0), new HaVaAngles(4.0, 1.0), new HaVaAngles(0.6, 1.4) };

            var box = narrow.BoundingFrame;
            Assert.Equal(FrameType.Rectangular, box.FrameType);
            Assert.Equal(new HaVaAngles(0.2, 1.0), box.UpperLeftCorner);
            Assert.Equal(new HaVaAngles(0.8, 1.6), box.LowerRightCorner);
            Assert.Equal(0.6, narrow.HorizontalSpan, 9);

            Assert.Equal(FrameType.RectangularComplementary, wide.BoundingFrame.FrameType);
            Assert.Equal(3.5, wide.HorizontalSpan, 9);

            var halfTurn = new FramePolygonal(0.0, Math.PI);
            halfTurn.VertexList = new List<HaVaAngles> { new HaVaAngles(0.0, 1.0), new HaVaAngles(1.75, 1.2), new HaVaAngles(3.5, 1.0) };
            Assert.Equal(3.5, halfTurn.HorizontalSpan, 9);
            Assert.Equal(0.2, halfTurn.VerticalSpan, 9);

            var fullTurn = new FramePolygonal(0.0, Math.PI);
            fullTurn.VertexList = new List<HaVaAngles> { new HaVaAngles(0.0, 1.0), new HaVaAngles(Math.PI, 1.2), new HaVaAngles(2 * Math.PI, 1.0) };
            Assert.Equal(2 * Math.PI, fullTurn.HorizontalSpan, 9);
            Assert.Equal(Math.PI - 1.0, fullTurn.VerticalSpan, 9);
        }

        [Fact]
        public void DisplayElementBitmap_PlacesBitmapInBoundsAwayFromTheOrigin()
        {
            var element = new DisplayElementBitmap(new Rectangle(10, 20, 100, 50));

            Assert.Equal(new Point(10, 20), element.Start);
            element.Start = new Point(40, 30);
            Assert.Equal(new Point(40, 30), element.Start);
        }

        [Fact]
        public void DisplayElementText_PlacesTextInBoundsAwayFromTheOrigin()
        {
            var element = new DisplayElementText(new Rectangle(10, 20, 100, 50));

            Assert.Equal(new Point(10, 20), element.Start);
            element.Start = new Point(40, 30);
            element.Text = "Ready";
            Assert.Equal(new Point(40, 30), element.Start);
        }

        [Fact]
        public void FrameAreaAndDome_CompareTheirOwnAngles()
        {
            var area = new FrameArea(0.5, 2.0) { StartHorizontalAngle = 0.0, StopHorizontalAngle = 1.0 };
            var sameArea = new FrameArea(0.5, 2.0) { StartHorizontalAngle = 0.0, StopHorizontalAngle = 1.0 };
            var widerArea = new FrameArea(0.5, 2.0) { StartHorizontalAngle = 0.0, StopHorizontalAngle = 2.0 };
            var dome = new FrameDome(0.5, 2.0) { VerticalAngle = 1.0 };
            var deeperDome = new FrameDome(0.5, 2.0) { VerticalAngle = 1.5 };

            Assert.True(area.Equals(sameArea));
            Assert.False(area.Equals(widerArea));
            Assert.False(dome.Equals(deeperDome));
        }

        [Fact]
        public void FrameFull_VerticalSpanMatchesItsBoundingFrame()
        {
            var full = new FrameFull(0.5, 2.0);

            Assert.Equal(1.5, full.VerticalSpan, 9);
            Assert.Equal(full.BoundingFrame.VerticalSpan, full.VerticalSpan, 9);
        }

        [Fact]
        public void FrameRing_ComparesAndSpansItsVerticalAngles()
        {
            var ring = new FrameRing(0.5, 2.0) { StartVerticalAngle = 1.0, StopVerticalAngle = 1.5 };
            var widerRing = new FrameRing(0.5, 2.0) { StartVerticalAngle = 1.0, StopVerticalAngle = 1.8 };

            Assert.Equal(0.5, ring.VerticalSpan, 9);
            Assert.Equal(ring.BoundingFrame.VerticalSpan, ring.VerticalSpan, 9);
            Assert.False(ring.Equals(widerRing));
        }

        [Fact]
        public void StatusLightConfiguration_RejectsBrightnessOutOfRangeAndUnsupportedState()
        {
            var config = new StatusLightConfiguration(StatusLightType.StatusLight, 50, StatusLightState.Off, new[] { StatusLightState.Off, StatusLightState.On });

            config.Brightness = 100;
            Assert.Throws<ArgumentOutOfRangeException>(() => config.Brightness = 101);
            Assert.Throws<ArgumentOutOfRangeException>(() => config.Brightness = -1);
            Assert.Throws<ArgumentException>(() => config.LightState = StatusLightState.Blink);
            Assert.Equal(100, config.Brightness);
        }
    }
}
