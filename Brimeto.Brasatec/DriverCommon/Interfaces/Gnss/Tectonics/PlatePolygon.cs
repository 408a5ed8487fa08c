/*
 * Holds one tectonic plate region as a polygon of boundary points, tagged with a plate, a
 * secondary plate and a priority byte, and answers point-location and distance queries against it.
 * Points are read back scaled by RadiansPerDegree, and the constructor computes a
 * latitude/longitude bounding box once from those scaled values. IsInBounds is a quick box test
 * and IsInPoly a crossing-count test against the edges. GetMinDistanceFromExtents and
 * GetMinDistanceFromPolygon measure how far a coordinate lies from the box or from the polygon
 * edges. Callers must pass query coordinates in the same scaled units as the stored points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Tectonics;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Tectonics
{
    internal partial class PlatePolygon
    {
        private TectonicPlate secondaryPlate;
        private TectonicPlate plate;
        private byte priority;
        private List<BoundaryPoint> points;
        private double minLatitude;
        private double maxLatitude;
        private double minLongitude;
        private double maxLongitude;

        /// <summary>
        /// The points list is stored as given, not copied, and the extents are computed only here,
        /// so later changes to the list do not update the bounding box; a null list throws when
        /// CalculatePlateExtents reads its count.
        /// </summary>
        public PlatePolygon(TectonicPlate plate, byte priority, TectonicPlate secondaryPlate, List<BoundaryPoint> points)
        {
            this.Plate = plate;
            this.Priority = priority;
            this.SecondaryPlate = secondaryPlate;
            this.Points = points;
            this.CalculatePlateExtents();
        }

        public TectonicPlate SecondaryPlate
        {
            get { return secondaryPlate; }
            private set { secondaryPlate = value; }
        }

        public TectonicPlate Plate
        {
            get { return plate; }
            private set { plate = value; }
        }

        public byte Priority
        {
            get { return priority; }
            private set { priority = value; }
        }

        public List<BoundaryPoint> Points
        {
            get { return points; }
            private set { points = value; }
        }

        /// <summary>
        /// Any index outside 0..Count-1 throws; GetLongitude applies the same check.
        /// </summary>
        public double GetLatitude(int pointIndex)
        {
            if (pointIndex < 0 || pointIndex >= Points.Count)
                throw new ArgumentOutOfRangeException("pointIndex");

            // Stored values are scaled by RadiansPerDegree, and all later tests and extents work on
            // the scaled values.
            return Points[pointIndex].Latitude * TectonicsConstants.RadiansPerDegree;
        }

        public double GetLongitude(int pointIndex)
        {
            if (pointIndex < 0 || pointIndex >= Points.Count)
                throw new ArgumentOutOfRangeException("pointIndex");

            return Points[pointIndex].Longitude * TectonicsConstants.RadiansPerDegree;
        }
        //**************************************************************************
        // Method:     IsInBounds
        // Description: Used to check if the point lat and long is within bounds of
        // supplied extents.
        //
        //**************************************************************************
        public bool IsInBounds(double latitude, double longitude)
        {
            // Fewer than three points cannot enclose an area, so such polygons never report a
            // point as in bounds.
            if (Points.Count < 3)
                return false;

            // The comparisons are inclusive, so a point lying exactly on a box edge counts as in
            // bounds.
            if (latitude < minLatitude || latitude > maxLatitude || longitude < minLongitude || longitude > maxLongitude)
                return false;

            return true;
        }
        //**************************************************************************
        // Method:     IsInPoly
        // Description: Used to check if the point is inside the polygon.
        //
        // We assume the polygon is simple.
        //**************************************************************************
        public bool IsInPoly(double latitude, double longitude)
        {
            if (Points.Count < 3)
                return false;

            bool inside = false;
            int index = 0;
            // Seeding the previous vertex with the last point makes the first pass test the
            // closing edge from the last point back to point 0.
            double previousLongitude = GetLongitude(Points.Count - 1);
            double previousLatitude = GetLatitude(Points.Count - 1);
            double currentLongitude;
            double currentLatitude;
            double lowLongitude;
            double lowLatitude;
            double highLongitude;
            double highLatitude;

            while (index < Points.Count)
            {
                currentLongitude = GetLongitude(index);
                currentLatitude = GetLatitude(index);

                // Ordering the edge ends by longitude keeps highLongitude - lowLongitude positive
                // for every edge that is counted, so the cross-multiplied comparison below needs
                // no sign flip.
                if (currentLongitude > previousLongitude)
                {
                    lowLongitude = previousLongitude;
                    highLongitude = currentLongitude;
                    lowLatitude = previousLatitude;
                    highLatitude = currentLatitude;
                }
                else
                {
                    lowLongitude = currentLongitude;
                    highLongitude = previousLongitude;
                    lowLatitude = currentLatitude;
                    highLatitude = previousLatitude;
                }

                // The first test holds only when the edge straddles the query longitude, half-open
                // so a shared vertex is counted once; edges of equal longitude never pass. The
                // second test holds when the point lies below the edge at that longitude, so each
                // toggle is a crossing of a ray running toward higher latitude. Example: for the
                // square lat 0..1, lon 0..1 and the point (0.5, 0.5), the bottom and top edges
                // straddle, only the top lies above, one toggle gives inside.
                if ((currentLongitude < longitude) == (longitude <= previousLongitude) &&
                    (latitude - lowLatitude) * (highLongitude - lowLongitude) < (highLatitude - lowLatitude) * (longitude - lowLongitude))
                    inside = !inside;

                previousLongitude = currentLongitude;
                previousLatitude = currentLatitude;
                ++index;
            }

            return inside;
        }

        public double GetAngularDistance(double latitude1, double longitude1, double latitude2, double longitude2)
        {
            // Spherical law of cosines on colatitudes; inputs and the returned arc are angles in
            // the same scaled units as the points.
            double colatitude1 = TectonicsConstants.QuarterTurn - latitude1;
            double colatitude2 = TectonicsConstants.QuarterTurn - latitude2;
            double deltaLongitude = longitude2 - longitude1;

            return Math.Acos(Math.Cos(colatitude1) * Math.Cos(colatitude2) +
                Math.Sin(colatitude1) * Math.Sin(colatitude2) * Math.Cos(deltaLongitude));
        }

        public bool IsWestOf(double longitude, double referenceLongitude)
        {
            // True when longitude is west of the reference the short way round. Example: longitude
            // 3.0, reference -3.0: longitude is greater but the gap 6.0 exceeds PI, so both sides
            // are false and it is west across the wrap. Equal values return false.
            return ((longitude < referenceLongitude) == (Math.Abs(longitude - referenceLongitude) < Math.PI));
        }
        //**************************************************************************
        // Method:     GetMinDistanceFromExtents
        // Description: Find the closest point in the extents of the plate
        //
        //**************************************************************************
        public double GetMinDistanceFromExtents(CoordWGS84 coord)
        {
            // The coordinate is placed in one of nine regions around the box: a corner region
            // yields a single start point, and a band beside the box yields an edge from start to
            // end.
            CoordWGS84 start = new CoordWGS84(0, 0, 0);
            CoordWGS84 end = new CoordWGS84(0, 0, 0);
            bool hasEdge = false;
            bool isSideEdge = false;
            double distance;

            // Below the box: west of it picks the south-west corner, east of it the south-east
            // corner, otherwise the bottom edge directly beneath.
            if (coord.Lat < minLatitude)
            {
                if (IsWestOf(coord.Long, minLongitude))
                {
                    start.Lat = minLatitude;
                    start.Long = minLongitude;
                }
                else if (!IsWestOf(coord.Long, maxLongitude))
                {
                    start.Lat = minLatitude;
                    start.Long = maxLongitude;
                }
                else
                {
                    start.Lat = minLatitude;
                    start.Long = minLongitude;
                    end.Lat = minLatitude;
                    end.Long = maxLongitude;
                    hasEdge = true;
                }
            }
            else if (coord.Lat > maxLatitude)
            {
                if (IsWestOf(coord.Long, minLongitude))
                {
                    start.Lat = maxLatitude;
                    start.Long = minLongitude;
                }
                else if (!IsWestOf(coord.Long, maxLongitude))
                {
                    start.Lat = maxLatitude;
                    start.Long = maxLongitude;
                }
                else
                {
                    start.Lat = maxLatitude;
                    start.Long = minLongitude;
                    end.Lat = maxLatitude;
                    end.Long = maxLongitude;
                    hasEdge = true;
                }
            }
            else
            {
                // Within the latitude band, so the nearest feature is a side edge or the point is
                // inside the box.
                isSideEdge = true;

                if (IsWestOf(coord.Long, minLongitude))
                {
                    start.Lat = minLatitude;
                    start.Long = minLongitude;
                    end.Lat = maxLatitude;
                    end.Long = minLongitude;
                    hasEdge = true;
                }
                else if (IsWestOf(coord.Long, maxLongitude))
                {
                    // West of neither edge means between them, i.e. inside the box, so the
                    // distance is zero.
                    return 0;
                }
                else
                {
                    start.Lat = minLatitude;
                    start.Long = maxLongitude;
                    end.Lat = maxLatitude;
                    end.Long = maxLongitude;
                    hasEdge = true;
                }
            }

            // Without an edge the nearest feature is a corner, measured as a great-circle arc
            // scaled by EarthRadius.
            if (!hasEdge)
                distance = GetAngularDistance(coord.Lat, coord.Long, start.Lat, start.Long) * TectonicsConstants.EarthRadius;
            else if (isSideEdge)
                distance = GetDistanceFromSegment(coord.Lat, coord.Long, start.Lat, start.Long, end.Lat, end.Long);
            else
                distance = Math.Abs(coord.Lat - start.Lat) * TectonicsConstants.EarthRadius;

            return distance;
        }

        public double GetMinDistanceFromPolygon(CoordWGS84 coord)
        {
            // An empty polygon skips the loop and returns Double.MaxValue.
            double minDistance = Double.MaxValue;

            for (int index = 0; index < Points.Count; ++index)
            {
                // The modulo wraps the last index to 0 so the closing edge is measured too; with
                // one point the segment collapses to that point.
                int nextIndex = (index + 1) % Points.Count;

                double distance = GetDistanceFromSegment(coord.Lat, coord.Long, GetLatitude(index), GetLongitude(index), GetLatitude(nextIndex), GetLongitude(nextIndex));
                if (distance < minDistance)
                {
                    minDistance = distance;
                }
            }

            return minDistance;
        }
        //**************************************************************************
        // Method:     CalculatePlateExtents
        // Description: Used to find the plate boundaries that define the region
        // of influence.
        //
        //**************************************************************************
        private void CalculatePlateExtents()
        {
            // An empty list leaves all four extents at their default of zero.
            if (Points.Count <= 0)
                return;

            // Seeding from point 0 lets Min and Max work without sentinel values; the loop then
            // widens the box over every point.
            minLatitude = maxLatitude = GetLatitude(0);
            minLongitude = maxLongitude = GetLongitude(0);

            for (int index = 0; index < Points.Count; ++index)
            {
                minLatitude = Math.Min(minLatitude, GetLatitude(index));
                maxLatitude = Math.Max(maxLatitude, GetLatitude(index));
                minLongitude = Math.Min(minLongitude, GetLongitude(index));
                maxLongitude = Math.Max(maxLongitude, GetLongitude(index));
            }
        }
    }
}
