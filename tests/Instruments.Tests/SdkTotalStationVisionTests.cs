using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;
using Brimeto.Geodetic.Math;
using Brimeto.Vce.Geometry;
using Xunit;

namespace Instruments.Tests
{
    /// <summary>
    /// 013 (total station driver bases) and 014 (vision bases, Geodetic.Math, Vce.Geometry) over the
    /// TotalStation and Vision contracts of 024. Expected values are worked out by hand.
    /// </summary>
    public class SdkTotalStationVisionTests
    {
        [Fact]
        public void ObservationContainer_FindsObservationsByInterface()
        {
            var container = new ObservationContainer(new IObservation[] { new AngleObservation(1.0, 2.0), new DistanceObservation(12.5) });

            Assert.True(container.HasObservation<IDistanceObservation>());
            // Lookup is by interface type, not by concrete observation class.
            Assert.Equal(12.5, container.GetObservation<IDistanceObservation>().SlopeDistance);
            Assert.False(container.HasObservation<ITiltObservation>());
            // An absent observation gives null rather than an exception.
            Assert.Null(container.GetObservation<ITiltObservation>());
        }

        [Fact]
        public void MeasurementParameters_KeepValuesWithinTheirLimits()
        {
            // Arguments are the value, the lower limit and the upper limit. 0.02 lies above 0.01
            // and 0.0005 lies below 0.001.
            var precision = new MeasurementParameterDistancePrecision(0.002, 0.001, 0.01);
            Assert.Throws<ArgumentOutOfRangeException>(() => precision.StandardDeviation = 0.02);
            Assert.Throws<ArgumentOutOfRangeException>(() => precision.StandardDeviation = 0.0005);
            // A rejected assignment leaves the previous value unchanged.
            Assert.Equal(0.002, precision.StandardDeviation);

            var speed = new MeasurementParameterSpeed { Mode = MeasurementMode.Coarse };
            // The speed parameter reports the Mode parameter type.
            Assert.Equal(MeasurementParameterType.Mode, speed.Type);
            Assert.Equal(MeasurementMode.Coarse, speed.Mode);
        }

        [Fact]
        public void DefaultTargets_AcceptOnlySupportedModesAndIds()
        {
            var prism = new DefaultPrismAdvancedTarget(new[] { WorkingMode.Standard, WorkingMode.Autolock }, WorkingMode.Standard);
            Assert.Equal(TargetType.PrismAdvanced, prism.TargetType);
            // LongRange is not in the supported list given to the constructor.
            Assert.Throws<ArgumentException>(() => prism.WorkingMode = WorkingMode.LongRange);
            prism.SetState(TargetState.Locked);
            // State set through SetState is visible through the IPrismAdvancedTarget interface.
            Assert.Equal(TargetState.Locked, ((IPrismAdvancedTarget)prism).State);

            var passive = new DefaultBrimetoMultiTrackPassiveTarget(new[] { WorkingMode.Autolock }, WorkingMode.Autolock);
            Assert.Equal(TargetType.BrimetoMultiTrackPassive, passive.TargetType);

            var modes = new[] { BrimetoMultiTrackCheckIdMode.Active };
            // The initial id 3 is not among the allowed ids 1 and 2.
            Assert.Throws<ArgumentException>(() => new DefaultBrimetoMultiTrackTarget(new[] { WorkingMode.Autolock }, WorkingMode.Autolock, new[] { 1, 2 }, 3, modes, BrimetoMultiTrackCheckIdMode.Active));
            // SemiActive is not among the allowed check-id modes.
            Assert.Throws<ArgumentException>(() => new DefaultBrimetoMultiTrackTarget(new[] { WorkingMode.Autolock }, WorkingMode.Autolock, new[] { 1, 2 }, 2, modes, BrimetoMultiTrackCheckIdMode.SemiActive));
        }

        [Fact]
        public void GeodeticMath_MultipliesMatricesAndVectors()
        {
            var a = new RectangularMatrix(2, 2);
            a[0, 0] = 1; a[0, 1] = 2; a[1, 0] = 3; a[1, 1] = 4;
            var v = new Vector(new double[] { 5, 6 });

            // Worked value: (1*5 + 2*6, 3*5 + 4*6) = (17, 39).
            Vector av = a * v;
            Assert.Equal(17.0, av[0]);
            Assert.Equal(39.0, av[1]);
            // Vector * Vector is the dot product: 1*3 + 2*4 = 11. The % operator is the outer
            // product, whose (1, 1) entry is 2*4 = 8.
            Assert.Equal(11.0, new Vector(new double[] { 1, 2 }) * new Vector(new double[] { 3, 4 }));
            Matrix outer = new Vector(new double[] { 1, 2 }) % new Vector(new double[] { 3, 4 });
            Assert.Equal(8.0, outer.Get(1, 1));
            // Entry (0, 1) of a * aT is row 0 dotted with row 1: 1*3 + 2*4 = 11.
            Assert.Equal(11.0, (a * a.Transposed).Get(0, 1));
        }

        [Fact]
        public void Spinor_RotatesCounterClockwiseByItsBivectorAngle()
        {
            var quarterTurnAboutZ = new Spinor3D(new BiVector3D(0, 0, Math.PI / 2));

            // A quarter turn counter-clockwise about Z takes the X axis onto Y.
            Vector3D rotated = quarterTurnAboutZ.RotateCCW(new Vector3D(1, 0, 0));

            Assert.Equal(0.0, rotated.X, 12);
            Assert.Equal(1.0, rotated.Y, 12);
            Assert.Equal(0.0, rotated.Z, 12);
            Assert.Equal(Math.PI / 2, quarterTurnAboutZ.GetAngle().Magnitude, 12);
        }

        [Fact]
        public void AngleBetween_OppositeVectorsGiveAHalfTurnAboutAPerpendicular()
        {
            BiVector3D angle = Vector3D.AngleBetween(new Vector3D(1, 0, 0), new Vector3D(-2, 0, 0));

            Assert.Equal(Math.PI, angle.Magnitude, 12);
            // Any perpendicular axis gives a half turn, so only the X component, which must be
            // zero, is checked.
            Assert.Equal(0.0, angle.X, 12);
        }

        [Fact]
        public void OpticLens_AppliesRadialDistortionAndInvertsIt()
        {
            // r' = r + k3 * (-r^2) * r = 0.5 - 0.1 * 0.125 = 0.4875 for a rectilinear lens.
            var lens = new OpticLens(OpticLens.LensType.Rectilinear, new[] { 0, 0, 0, 0.1, 0 }, BiVector3D.Zero, 1.0);

            BiVector3D exit = lens.ExitAngle(new BiVector3D(0.5, 0, 0));
            Assert.Equal(0.4875, exit.X, 12);
            Assert.Equal(0.0, exit.Y, 12);

            BiVector3D entrance = lens.EntranceAngle(new BiVector3D(0.4875, 0, 0));
            // The inverse is checked only to 8 decimal places, against 12 for the forward mapping.
            Assert.Equal(0.5, entrance.X, 8);
            Assert.Equal(0.0, entrance.Y, 8);
        }

        [Fact]
        public void OpticLens_EqualLensesShareAHashAndMagnificationTellsThemApart()
        {
            var lens = new OpticLens(OpticLens.LensType.Rectilinear, new[] { 0, 0, 0, 0.1, 0 }, BiVector3D.Zero, 1.0);
            var sameLens = new OpticLens(OpticLens.LensType.Rectilinear, new[] { 0, 0, 0, 0.1, 0 }, BiVector3D.Zero, 1.0);
            var magnifyingLens = new OpticLens(OpticLens.LensType.Rectilinear, new[] { 0, 0, 0, 0.1, 0 }, BiVector3D.Zero, 2.0);

            // Lenses built from equal parameters must agree in both Equals and GetHashCode to be
            // found in the set.
            Assert.Contains(sameLens, new HashSet<OpticLens> { lens });
            // Magnification alone is enough to make two lenses unequal.
            Assert.NotEqual(lens, magnifyingLens);
        }
    }
}
