using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Melvovex;
using Melvovex.Calc;
using Melvovex.Container;
using Melvovex.Control;
using Melvovex.Database;
using Melvovex.Encrypt;
using Melvovex.TotalStation.Calc;
using Melvovex.TotalStation.Calc.Centering;
using Melvovex.TotalStation.Calc.Cornering;
using Melvovex.TotalStation.Calc.Intersection;
using Melvovex.TotalStation.Calc.Pairwise;
using Melvovex.TotalStation.Calc.Pairwise.Route;
using Melvovex.TotalStation.Calc.Stakeout;
using Xunit;

namespace Instruments.Tests
{
    /// <summary>
    /// Melvovex. Expected values are worked out by hand from the geometry; Melvovex rounds
    /// angles to whole seconds, so inputs carry half seconds where a truncation could tip.
    /// </summary>
    public class MelvovexTests : IDisposable
    {
        private const double Sec = Math.PI / 648000.0;
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "melvovex-" + Guid.NewGuid().ToString("N"));

        public MelvovexTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void AnglesConvertAndRound()
        {
            // 30°30'15" = 30.504166...°
            Assert.Equal((30 + 30 / 60.0 + 15 / 3600.0) * Math.PI / 180, AngleConverter.DmsToRad(30.3015), 12);
            Assert.Equal("30-30-00", AngleConverter.RadToDmsHyphen(30.5 * Math.PI / 180));
            // 30°29'59.99996" carries into the next minute rather than showing 60 seconds.
            Assert.Equal("30-30-00", AngleConverter.RadToDmsHyphen((30 + 29 / 60.0 + 59.99996 / 3600) * Math.PI / 180));
            Assert.Equal(2 * Math.PI - 0.1, AngleConverter.Normalize(-0.1), 12);
            Assert.Equal(2.346, Round.Numeric(2.3455, Digit.D3, Rounding.FDFU), 9);
            Assert.Equal(-2.345, Round.Numeric(-2.3459, Digit.D3, Rounding.DOWN), 9);
            Assert.Equal(1.5, Round.Numeric(1.26, Digit.D1, Rounding.TDTU), 9);
            Assert.Equal(1.0, Round.Numeric(1.24, Digit.D1, Rounding.TDTU), 9);
            // 10" steps: 125" goes up to 130", 124" down to 120".
            Assert.Equal(130 * Sec, Round.MinimumAngle(125.5 * Sec, Second.S10), 9);
            Assert.Equal(120 * Sec, Round.MinimumAngle(124.5 * Sec, Second.S10), 9);
            // Whole seconds through radians land a hair below the integer; they keep their value.
            Assert.Equal(10L, AngleConverter.DegToSec(10 / 3600.0));
            Assert.Equal(-10L, AngleConverter.DegToSec(-10 / 3600.0));
            Assert.Equal(11L * 3600, AngleConverter.DegToSec(11));
        }

        [Fact]
        public void StakeoutGivesDirections()
        {
            // Instrument at the origin 100 m up, backsight on +X, design point 50 m away on the
            // bearing of (30, 40). Measured: 100.5" short of the design angle, 49.95 m, Vd -2.0.
            var data = new StakeoutData
            {
                Instrument = new Xyz(0, 0, 100), Backsight = new Xyz(100, 0, 100), InstrumentHeight = 1.5,
                Stakeout = new Xyz(30, 40, 98), StakeoutHeight = 1.3,
            };
            var ha = Math.Atan2(40, 30) - 100.5 * Sec;
            try
            {
                StakeoutCalc.PointOfView = StakeoutView.ToPrism;
                Assert.Equal(StakeoutDirection.Right, StakeoutCalc.HorizontalAngleDirection(data, ha, out var zanHa));
                Assert.Equal(100, zanHa / Sec, 0);
                // 50 * sin(100") = 0.0242
                Assert.Equal(StakeoutDirection.Right, StakeoutCalc.LeftRightDirection(data, ha, out var zanLr));
                Assert.Equal(0.024, zanLr, 9);
                StakeoutCalc.PointOfView = StakeoutView.ToInstrument;
                Assert.Equal(StakeoutDirection.Left, StakeoutCalc.HorizontalAngleDirection(data, ha));
            }
            finally
            {
                StakeoutCalc.PointOfView = StakeoutView.ToPrism;
            }
            Assert.Equal(StakeoutDirection.Back, StakeoutCalc.HorizontalDistanceDirection(data, 49.95, out var zanHd));
            Assert.Equal(0.05, zanHd, 9);
            // Design Vd is (98 + 1.3) - (100 + 1.5) = -2.2; measured -2.0 is 0.2 too high.
            Assert.Equal(StakeoutDirection.Down, StakeoutCalc.VerticalDistanceDirection(data, -2.0, out var zanVd));
            Assert.Equal(0.2, zanVd, 9);
            // Without a design point there is no design Vd to go up or down to.
            Assert.Equal(StakeoutDirection.Unknown, StakeoutCalc.UpDownDirection(new StakeoutData(), -2.0));
        }

        [Fact]
        public void IntersectionCrossesAndOffsets()
        {
            // y = x and y = 10 - x meet at (5, 5); x = 2 meets y = x / 2 at (2, 1).
            var p = IntersectionCalc.Cross(new IntersectionCrossData(
                new IntersectionLine(new Xyz(0, 0), new Xyz(10, 10)), new IntersectionLine(new Xyz(0, 10), new Xyz(10, 0))));
            Assert.Equal((5.0, 5.0), (p.X, p.Y));
            p = IntersectionCalc.Cross(new IntersectionCrossData(
                new IntersectionLine(new Xyz(2, 0), new Xyz(2, 10)), new IntersectionLine(new Xyz(0, 0), new Xyz(10, 5))));
            Assert.Equal((2.0, 1.0), (p.X, p.Y));
            // Line runs +Y; 20 along it and 5 to its left (toward -X); Z rises 10 over 100.
            p = IntersectionCalc.Offset(new IntersectionOffsetData(new Xyz(100, 200, 0), new Xyz(100, 300, 10), 20, 5));
            Assert.Equal((95.0, 220.0, 2.0), (p.X, p.Y, p.Z));
        }

        [Fact]
        public void CenteringFindsColumnCentre()
        {
            // A column of radius 2 whose centre is 20 m away: the face is 18 m off, the edge is
            // asin(0.1) to the side, and the centre is sighted 30° up.
            Assert.True(CenteringCalc.GeneratePlane(new CenteringFace(0.0, Math.PI / 2, 18.0)));
            var r = CenteringCalc.Centering(new CenteringMeasurement(Math.Asin(0.1), Math.PI / 3));
            Assert.Equal(2.0, r.Radius, 9);
            Assert.Equal(20.0, r.Hd, 9);
            Assert.Equal(20 / Math.Cos(Math.PI / 6), r.Sd, 3);
            Assert.Equal(20 * Math.Tan(Math.PI / 6), r.Vd, 3);

            // Radius 3, centre 25 m away at Ha 40°: the face is 22 m off, the edges asin(0.12) to
            // either side. Melvovex keeps whole seconds, hence 3 places.
            double c = 40 * Math.PI / 180, e = Math.Asin(0.12);
            Assert.True(CenteringCalc.GeneratePlane(new CenteringFace(c, Math.PI / 2, 22.0),
                new CenteringLine(c - e, Math.PI / 2, CenteringLineDirection.Left), new CenteringLine(c + e, Math.PI / 2, CenteringLineDirection.Right)));
            r = CenteringCalc.Centering(new CenteringMeasurement(c, Math.PI / 2));
            Assert.Equal(c, r.Ha, 5);
            Assert.Equal(3.0, r.Radius, 3);
            Assert.Equal(25.0, r.Hd, 3);

            // The same column face and edge read from the horizon: face 0, edge 10° up.
            BasicCalc.VerticalOffset = VerticalOffset.H0;
            try
            {
                Assert.True(CenteringCalc.GeneratePlane(new CenteringFace(c, 0.0, 22.0)));
                r = CenteringCalc.Centering(new CenteringMeasurement(c + e, Math.PI / 18));
                Assert.Equal((c, 3.0, 25.0), (r.Ha, r.Radius, r.Hd));
            }
            finally
            {
                BasicCalc.VerticalOffset = VerticalOffset.T0;
            }
        }

        [Fact]
        public void CorneringFindsPointOnBaseLine()
        {
            // Base line: the wall x = 10 through (10, 0, 0) and (10, 10, 0). A sight toward
            // (10, 5, 3) meets it there.
            Assert.True(CorneringCalc.GeneratePlane(new CorneringBase(0.0, Math.PI / 2, 10.0),
                new CorneringBase(Math.PI / 4, Math.PI / 2, 10 * Math.Sqrt(2))));
            var r = CorneringCalc.Cornering(new CorneringMeasurement(Math.Atan2(5, 10), Math.Atan2(Math.Sqrt(125), 3)));
            Assert.Equal(Math.Sqrt(125), r.Hd, 3);
            Assert.Equal(3.0, r.Vd, 3);
            Assert.Equal(Math.Sqrt(134), r.Sd, 3);
            // 2 m past (10, 0, 0) going away from (10, 10, 0) is (10, -2, 0).
            r = CorneringCalc.Cornering(new CorneringMeasurement(0.1, Math.PI / 2), 2.0);
            Assert.Equal(Math.Sqrt(104), r.Hd, 3);
            Assert.Equal(2 * Math.PI - Math.Atan(0.2), r.Ha, 5);
        }

        [Fact]
        public void PairwiseChecksAndAverages()
        {
            var d = Pair(100000.5 * Sec, 100010.5 * Sec, (80 * 3600 + 10) * Sec, (280 * 3600 - 9) * Sec);
            d.SetCollimationSd(PairwiseCount.Type_1r, 50.002, 50.004);
            d.SetCollimationSd(PairwiseCount.Type_1L, 50.0058, double.NaN);
            Assert.Equal(PairwiseStatus.Normal, d.DataCheck());
            // Mean 100005.5" and 80°00'09.5"; whole seconds are kept.
            Assert.Equal(100005 * Sec, d.AverageHa, 9);
            Assert.Equal((80 * 3600 + 9) * Sec, d.AverageVa, 9);
            Assert.Equal(50.004, d.AverageSd, 9);
            // Two vertical readings need two backsight readings.
            var bad = new PairwiseData();
            bad.SetCollimationVa(PairwiseCount.Type_1r, 1.0);
            bad.SetCollimationVa(PairwiseCount.Type_1L, 5.0);
            bad.SetBacksightHa(PairwiseCount.Type_1L, 0.0);
            Assert.Equal(PairwiseStatus.Error1, bad.DataCheck());
            // A gap in the backsight readings.
            bad.SetBacksightHa(PairwiseCount.Type_2L, 0.0);
            Assert.Equal(PairwiseStatus.Error3, bad.DataCheck());
            // One vertical reading without its reverse-face pair.
            var one = new PairwiseData();
            one.SetBacksightHa(PairwiseCount.Type_1r, 0.0);
            one.SetCollimationHa(PairwiseCount.Type_1r, 1.0);
            one.SetCollimationVa(PairwiseCount.Type_1r, 1.5);
            Assert.Equal(PairwiseStatus.Error2, one.DataCheck());
            Assert.Equal(new long[] { 4, 2, 9 }, PairwiseCalc.DistanceRange(2, 100.000, 100.004, 100.010, 100.012));
        }

        [Fact]
        public void RouteAccuracyCheckClosesTraverse()
        {
            // Start (0,0), backsight to the west. Turn 180°+0.5" to go 100 m east, then 270° to
            // go 50 m north: (100, 0), then (100, 50), against a given goal of (100.003, 49.996).
            var route = new RouteInfo(new Xyz(0, 0), new Xyz(-100, 0), new Xyz(100.003, 49.996), new Xyz(100.003, 150));
            route.RouteData.Add(Leg(Math.PI + 0.5 * Sec, 100.0));
            route.RouteData.Add(Leg(1.5 * Math.PI + 0.5 * Sec, 50.0));
            var r = RouteCalc.AccuracyCheck(route);
            Assert.Equal((100.0, 0.0), (r.Points[0].X, r.Points[0].Y));
            Assert.Equal((100.0, 50.0), (r.Points[1].X, r.Points[1].Y));
            Assert.Equal((-0.003, 0.004, 0.005, 150.0), (r.DeltaX, r.DeltaY, r.DeltaDistance, r.TotalDistance));
            // The mount lies due north of the goal, along the last leg.
            Assert.Equal(0.0, r.DeltaAngle, 9);
        }

        [Fact]
        public void DatabaseStoresRows()
        {
            Assert.True(Database.Initialize(_dir));
            try
            {
                Assert.True(Database.Insert(new[]
                {
                    new MelvovexRow { Name = "a'1", Count = 1, Point = new Xyz(1.5, 2, 3) },
                    new MelvovexRow { Name = "b", Count = 5, Point = new Xyz(4, 5) },
                }));
                var big = Database.Select<MelvovexRow>(WhereSelector.Gen("Count", 2, Comparison.GT)).Single();
                Assert.Equal(("b", 4.0, Constant.Empty), (big.Name, big.Point.X, big.Point.Z));
                big.Count = 7;
                Assert.True(Database.Update(big));
                var first = Database.SelectFirst<MelvovexRow>();
                Assert.Equal(("a'1", 1.5, 3.0), (first.Name, first.Point.X, first.Point.Z));
                Assert.True(Database.Delete(first));
                Assert.Equal(7, Database.Select<MelvovexRow>().Single().Count);
                Assert.Equal(0, Database.Count<MelvovexRow>(WhereSelector.Gen("Name", "a'1")));
                // A comma-decimal culture still writes 2.5 as one SQL value.
                var culture = CultureInfo.CurrentCulture;
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    Assert.True(Database.Insert(new MelvovexRow { Name = "c", Height = 2.5, Point = new Xyz(1, 2, 3) }));
                }
                finally
                {
                    CultureInfo.CurrentCulture = culture;
                }
                Assert.Equal(2.5, Database.SelectLast<MelvovexRow>().Height);
            }
            finally
            {
                Database.Dispose();
            }

            // A table kept from an earlier version has a [nickname] column; [name] is still added.
            Assert.True(Database.Initialize(_dir, "earlier.database"));
            Assert.True(Database.Insert(new EarlierVersion.MelvovexRow { Nickname = "a" }));
            Database.Dispose();
            Assert.True(Database.Initialize(_dir, "earlier.database"));
            try
            {
                Assert.True(Database.Insert(new MelvovexRow { Name = "b", Point = new Xyz(4, 5) }));
            }
            finally
            {
                Database.Dispose();
            }
        }

        [Fact]
        public void ContainerKeepsEncryptedSettings()
        {
            using (var c = new Container(_dir, "test.container"))
            {
                c.Push(new MelvovexSettings { Station = "ST-01", Height = 1.55 });
                c.Flush();
            }
            Assert.DoesNotContain("ST-01", File.ReadAllText(Path.Combine(_dir, "test.container")));
            var s = new Container(_dir, "test.container").Pop<MelvovexSettings>();
            Assert.Equal(("ST-01", 1.55), (s.Station, s.Height));
            // A container that could not be read, here because another program held it open, is
            // not overwritten when disposed.
            var locked = File.Open(Path.Combine(_dir, "test.container"), FileMode.Open, FileAccess.Read, FileShare.None);
            var c2 = new Container(_dir, "test.container");
            locked.Dispose();
            c2.Dispose();
            Assert.Equal("ST-01", new Container(_dir, "test.container").Pop<MelvovexSettings>().Station);
        }

        [Fact]
        public void PassCodeReverses()
        {
            var enc = new Encryptor();
            var code = enc.GeneratePassCode("AB12", 0x12345, 7);
            Assert.Matches("^[0-9]{20}$", code);
            string serial = null;
            int id = 0, version = 0;
            Assert.True(enc.ReverseFromPassCode(code, ref serial, ref id, ref version));
            // The serial is padded to 6 characters.
            Assert.Equal(("  AB12", 0x12345, 7), (serial, id, version));
        }

        [Fact]
        public void QueueWorkerRunsInOrderAndCancelsWhileWaiting()
        {
            var worker = QueueWorker.StartNew(5);
            var done = new ManualResetEventSlim();
            var order = new List<string>();
            worker.Standby(new QueueItem(id => order.Add("wait"), true));
            worker.Standby(new QueueItem(id => { order.Add("next"); done.Set(); }));
            // The wait item holds the queue; the cancel item runs and releases it.
            worker.Cancel(new CancelQueueItem(id => { order.Add("cancel"); worker.Complete(); }));
            Assert.True(done.Wait(5000));
            Assert.Equal(new[] { "wait", "cancel", "next" }, order);

            // Reading IsEmpty while a wait item holds the queue keeps the pending cancel item.
            // Holding the worker's lock keeps its timer from running the cancel item before then.
            var waiting = new ManualResetEventSlim();
            var cancelled = new ManualResetEventSlim();
            worker.Standby(new QueueItem(id => waiting.Set(), true));
            Assert.True(waiting.Wait(5000));
            lock (worker)
            {
                worker.Cancel(new CancelQueueItem(id => { cancelled.Set(); worker.Complete(); }));
                Assert.False(worker.IsEmpty);
            }
            Assert.True(cancelled.Wait(5000));
        }

        [Fact]
        public void InvalidInputsAreRejected()
        {
            Assert.False(new Xyz(1, 2).IsValid3D());
            Assert.False(new Xyz(double.NaN, 2, 3).IsValid2D());
            // Both base points on the same sight: no base line.
            Assert.False(CorneringCalc.GeneratePlane(new CorneringBase(1.0, 1.5, 10), new CorneringBase(1.0, 1.5, 10)));
            Assert.Null(CorneringCalc.Cornering(new CorneringMeasurement(0.1, 1.5)));
            Assert.Null(CorneringCalc.Cornering(new CorneringMeasurement(0.1, 1.5), 2.0));
            // A vertical sight has no direction in plan to build a base line on.
            Assert.False(CorneringCalc.GeneratePlane(new CorneringBase(0.0, 0.0, 10)));
            Assert.False(CenteringCalc.GeneratePlane(new CenteringFace()));
            Assert.Null(IntersectionCalc.Offset(new IntersectionOffsetData(new Xyz(1, 1, 0), new Xyz(1, 1, 5), 1, 1)));

            var enc = new Encryptor();
            Assert.Equal("", enc.GeneratePassCode("ABCDEFG", 1, 1));
            string serial = null;
            int id = 0, version = 0;
            Assert.True(enc.ReverseFromPassCode(enc.GeneratePassCode("", 1, 1), ref serial, ref id, ref version));
            Assert.Equal("      ", serial);
            Assert.False(enc.ReverseFromPassCode("pass", ref serial, ref id, ref version));
        }

        private static PairwiseData Pair(double ha1, double ha2, double va1, double va2)
        {
            // Face right reads the backsight at 0 and face left at 180°.
            var d = new PairwiseData();
            d.SetBacksightHa(PairwiseCount.Type_1r, 0.0);
            d.SetCollimationHa(PairwiseCount.Type_1r, ha1);
            d.SetBacksightHa(PairwiseCount.Type_1L, Math.PI);
            d.SetCollimationHa(PairwiseCount.Type_1L, AngleConverter.Normalize(Math.PI + ha2));
            d.SetCollimationVa(PairwiseCount.Type_1r, va1);
            d.SetCollimationVa(PairwiseCount.Type_1L, va2);
            return d;
        }

        private static PairwiseData Leg(double ha, double sd)
        {
            var d = Pair(ha, ha, Math.PI / 2 + 0.5 * Sec, 1.5 * Math.PI + 0.5 * Sec);
            d.SetCollimationSd(PairwiseCount.Type_1r, sd, sd);
            return d;
        }

        public class MelvovexRow : DbTableBase
        {
            [DbColumn(Column = DbColumn.TEXT)]
            public string Name { get; set; }

            [DbColumn(Column = DbColumn.INTEGER)]
            public int Count { get; set; }

            [DbColumn(Column = DbColumn.POINT3D)]
            public Xyz Point { get; set; }

            [DbColumn(Column = DbColumn.REAL)]
            public double Height { get; set; }
        }

        public static class EarlierVersion
        {
            public class MelvovexRow : DbTableBase
            {
                [DbColumn(Column = DbColumn.TEXT)]
                public string Nickname { get; set; }
            }
        }

        public class MelvovexSettings : IContainerData
        {
            public string Station { get; set; }
            public double Height { get; set; }
        }
    }
}
