/*
 * Converts GNSS coordinate observations between reference frames and epochs through the ITRF
 * transformation library, and looks up the tectonic plates near a position. The constructor probes
 * once whether the library loads. The base class's Initialize hook then resolves the tectonic
 * plate, replaces a WGS1984 source or target with the frame the library reports for the position,
 * and fixes the epochs and target EPSG id. After that, Transform rebuilds each observation
 * container with converted coordinates, the source and target reference-system records and, when
 * the source and target frames are the same, a per-year velocity. SourceFrame, TargetFrame and
 * TectonicPlate are shared state: Initialize may overwrite them, and Transform reads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.ITRF;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Tectonics;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Transform;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Windows.Rtk
{
	/// <summary>
	/// Time-dependent datum transformation. Every transformation path first checks _libExists and
	/// then _canTransform, so without the library, or after a failed Initialize, containers pass
	/// through unchanged.
	/// </summary>
	internal class DatumTransformation : Interfaces.Gnss.Rtk.DatumTransformation, IDatumTransformationTimeDependent
    {
        /// <summary>
        /// Set once in the constructor and never changed afterwards.
        /// </summary>
        private readonly bool _libExists;

        /// <summary>
        /// Result of the last Initialize(Coordinates) call. It stays false until that succeeds.
        /// </summary>
        private bool _canTransform;
        /// <summary>
        /// Fixed source epoch as a decimal year, or NaN when Transform should take the epoch from
        /// the observation time instead.
        /// </summary>
        private double _fromEpoch;
        private double _toEpoch;
        /// <summary>
        /// EPSG id of the target frame. It is written into every ReferenceSystemObservation that
        /// Transform emits.
        /// </summary>
        private string _sToSystemEpsgId;
        internal DatumTransformation()
        {
            _libExists = CheckItrfLib();
            _canTransform = false;
        }

        /// <summary>
        /// Calls a static library method with zeros only to force the ITRFTransformer type to
        /// initialize. A TypeInitializationException marks the library as unusable, while any other
        /// exception propagates to the constructor.
        /// </summary>
        private bool CheckItrfLib()
        {
            try
            {
                double x, y, z;
                ITRFTransformer.GeoToXyz(0, 0, 0, out x, out y, out z);
            }
            catch (TypeInitializationException)
            {
                return false;
            }

            return true;
        }
		
		 protected override void Initialize(Coordinates coordinates)
        {
            // Stores whether the frames could be resolved for this position, which gates every
            // later call to Transform.
            _canTransform = Initialize(coordinates.Latitude, coordinates.Longitude, coordinates.Height);
        }
		
        public IReferenceFrameDefinition SourceFrame { get; set; }

        public IReferenceFrameDefinition TargetFrame { get; set; }

        public TectonicPlate TectonicPlate { get; set; }

        /// <summary>
        /// Without the library only Undefined is listed. With the library every ReferenceFrame
        /// value is listed, Undefined included.
        /// </summary>
        public IEnumerable<ReferenceFrame> ListSupportedReferenceFrames()
        {
            if (!_libExists)
            {
                yield return ReferenceFrame.Undefined;
                yield break;
            }

            foreach (ReferenceFrame referenceFrame in Enum.GetValues(typeof(ReferenceFrame)))
                yield return referenceFrame;
        }

        public bool IsSupported(ReferenceFrame referenceFrame)
        {
            return ListSupportedReferenceFrames().Contains(referenceFrame);
        }

        public IEnumerable<ReferenceFrameEpoch> ListSupportedReferenceFrameEpochs()
        {
            yield return ReferenceFrameEpoch.Specific;
            yield return ReferenceFrameEpoch.Observation;
        }

        public bool IsSupported(ReferenceFrameEpoch referenceFrameEpoch)
        {
            return ListSupportedReferenceFrameEpochs().Contains(referenceFrameEpoch);
        }

        #region TectonicPlates

        /// <inheritdoc />
        public IEnumerable<TectonicPlateInfo> GetTectonicPlates(Coordinates coordinates)
        {
            // Maps each neighbour entry returned for the WGS84 position to a public
            // TectonicPlateInfo, converting the plate index with PlateFromIndex. The projection is
            // lazy, so it runs again on each enumeration.
            return Tectonics.Tectonics.GetNeighbours(new CoordWGS84(coordinates.Latitude, coordinates.Longitude, coordinates.Height)).Info.Select(info => new TectonicPlateInfo
            {
                Inside = info.Inside,
                TectonicPlate = Tectonics.Tectonics.PlateFromIndex(info.Plate),
                Distance = info.Distance
            });
        }

        /// <inheritdoc />
        public IAsyncResult BeginGetTectonicPlates(Coordinates coordinates, AsyncCallback callback, object state)
        {
            // Runs GetTectonicPlates through AsyncHelper. The result is collected by
            // EndGetTectonicPlates with the returned IAsyncResult.
            return AsyncHelper.BeginMethod<Coordinates, IEnumerable<TectonicPlateInfo>>(GetTectonicPlates, coordinates, callback, state);
        }

        /// <inheritdoc />
        public IAsyncResult BeginGetTectonicPlates(Coordinates coordinates, AsyncCallback callback)
        {
            return BeginGetTectonicPlates(coordinates, callback, null);
        }

        /// <inheritdoc />
        public IEnumerable<TectonicPlateInfo> EndGetTectonicPlates(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<IEnumerable<TectonicPlateInfo>>(asyncResult);
        }

        #endregion

        #region Transformation 

        /// <summary>
        /// Returns false without the library, or when either frame is Undefined. SourceFrame and
        /// TargetFrame must be set before this runs, because both are dereferenced without a null
        /// check.
        /// </summary>
        private bool Initialize(double latitude, double longitude, double height)
        {
            if (!_libExists)
                return false;

            //gather info about state / tectonic plate
            var srcState = SourceFrame.ReferenceFrame;
            var dstState = TargetFrame.ReferenceFrame;
            if (srcState == ReferenceFrame.Undefined || dstState == ReferenceFrame.Undefined)
                return false;

            // Searches for a plate only when none was set. The chosen plate is kept in the
            // property, so later calls reuse it.
            if (TectonicPlate == TectonicPlate.Undefined)
            {
                var neighbours = Tectonics.Tectonics.GetNeighbours(new CoordWGS84(latitude, longitude, height));
                // Reads Info[0] unguarded, so the lookup is expected to return at least one
                // neighbour.
                double dDist = neighbours.Info[0].Distance;
                int iMinPlateIndex = 0;
                int ii = 0;
                // Keeps the last index whose distance is no greater than the first entry's
                // distance and whose Inside flag is set. If no entry qualifies, index 0 is used.
                // Example: distances 5, 3, 7 with Inside false, true, true give index 1, because
                // entry 2 fails the distance test.
                while (ii < neighbours.Count)
                {
                    if (dDist >= neighbours.Info[ii].Distance)
                    {
                        if (neighbours.Info[ii].Inside)
                            iMinPlateIndex = ii;
                    }
                    ii++;
                }
                TectonicPlate = Tectonics.Tectonics.PlateFromIndex(neighbours.Info[iMinPlateIndex].Plate);
            }

            bool srcNoChange = false;
            bool targetNoChange = false;

            var transformer = new ITRFTransformer();

            // WGS1984 is resolved to the concrete frame the library reports for this position.
            // Both frame definitions are overwritten, so later calls no longer see WGS1984 and
            // skip this branch.
            if (SourceFrame.ReferenceFrame == ReferenceFrame.WGS1984 || TargetFrame.ReferenceFrame == ReferenceFrame.WGS1984)
            {
                //We need the datum name to determine the reference frame
                var datumName = transformer.GetDatumNameFromPosition(latitude, longitude, height);
                if (string.IsNullOrEmpty(datumName))
                    return false;

                //try to parse from Name
                ReferenceFrame measurementReferenceFrame =
                        MappingTable<ReferenceFrameMap, ReferenceFrame, string>.Map.MapValueToKey(datumName);

                // The G1674 realization is treated as Itrf2008. A side that asked for WGS1984 is
                // marked no-change so that it gets the fixed epoch below.
                if (measurementReferenceFrame == ReferenceFrame.WGS1984_G1674)
                {
                    measurementReferenceFrame = ReferenceFrame.Itrf2008;

                    //no change necessary, Coordinate is WGS
                    if (SourceFrame.ReferenceFrame == ReferenceFrame.WGS1984)
                        srcNoChange = true;
                    if (TargetFrame.ReferenceFrame == ReferenceFrame.WGS1984)
                        targetNoChange = true;
                }

                if (SourceFrame.ReferenceFrame == ReferenceFrame.WGS1984)
                {
                    SourceFrame.ReferenceFrame = measurementReferenceFrame;
                }

                if (TargetFrame.ReferenceFrame == ReferenceFrame.WGS1984)
                {
                    TargetFrame.ReferenceFrame = measurementReferenceFrame;
                }
            }

            // Epochs stay NaN unless the frame asks for a Specific epoch. Transform fills a NaN
            // epoch from the observation time.
            _fromEpoch = double.NaN;
            _toEpoch = double.NaN;
            if (SourceFrame.ReferenceFrameEpoch == ReferenceFrameEpoch.Specific)
            {
                if (srcNoChange)
                    _fromEpoch = 2017;//ITRF2008 as default datum
                else
                    _fromEpoch = transformer.GetFrameReferenceEpoch(MappingTable<ReferenceFrameMap, ReferenceFrame, string>.Map.MapKeyToValue(SourceFrame.ReferenceFrame));
            }
            if (TargetFrame.ReferenceFrameEpoch == ReferenceFrameEpoch.Specific)
            {
                if (targetNoChange)
                    _toEpoch = 2017;
                else
                    _toEpoch = transformer.GetFrameReferenceEpoch(MappingTable<ReferenceFrameMap, ReferenceFrame, string>.Map.MapKeyToValue(TargetFrame.ReferenceFrame));
            }

            // Taken after the WGS1984 replacement, so it reflects the resolved target frame.
            _sToSystemEpsgId = MappingTable<GlobalEpsgIdMap, ReferenceFrame, string>.Map.MapKeyToValue(TargetFrame.ReferenceFrame);

            return true;
        }

        /// <summary>
        /// Returns the input container untouched when there is no library, no successful
        /// Initialize, no coordinate observation, or an invalid solution type.
        /// </summary>
        protected override IObservationContainer Transform(IObservationContainer observationContainer)
        {
            if (!_libExists)
                return observationContainer;
            if (!_canTransform)
                return observationContainer;

            //check for coordinate observation
            if (!observationContainer.HasObservation<ICoordinateObservation>(ObservationType.Coordinate))
                return observationContainer;

            //check for solution type / use gps
            var solutionType = GetSolutionType(observationContainer);
            if (solutionType == SolutionType.Invalid)
                return observationContainer;

            // transform coordinate

            double fromEpoch = _fromEpoch;
            double toEpoch = _toEpoch;
            var srcState = SourceFrame.ReferenceFrame;
            // Source frame and epoch are chosen in order of priority: a reference-system
            // observation in the container, then Itrf2008 at the observation time for the solution
            // types listed in IsL1Solution, then the configured SourceFrame and epoch.
            if (observationContainer.HasObservation<IReferenceSystemObservation>(ObservationType.ReferenceSystem))
            {
                var observation = observationContainer.GetObservation<IReferenceSystemObservation>(ObservationType.ReferenceSystem);
                srcState = observation.ReferenceFrame;
                fromEpoch = observation.Epoch;
            }
            else if (IsL1Solution(solutionType))
            {
                //no observation available, use assumed ref. state and epoch for correction data
                srcState = ReferenceFrame.Itrf2008;
                fromEpoch = GetDecimalYear(observationContainer);
            }
            // always as default in case of GPS Time issue in receiver
            if (double.IsNaN(fromEpoch))
            {
                fromEpoch = GetDecimalYear(observationContainer);
            }
            if (double.IsNaN(toEpoch))
            {
                toEpoch = GetDecimalYear(observationContainer);
            }
            bool needTransform = true;
            // Skips conversion when the frames match and the epochs differ by less than 0.09 year.
            // Example: 2021.10 against 2021.18 differs by 0.08, so no conversion is done.
            if ((srcState == TargetFrame.ReferenceFrame) && (Math.Abs(toEpoch - fromEpoch) < 0.09))
            {
                needTransform = false;
            }

            //rebuild observation container, remove old ReferenceSystemObservation and CooridnateObservation
            var newObservationContainer = new ObservationContainer();
            // Copies every observation except Coordinate and ReferenceSystem, since both are added
            // back below with new values.
            foreach (var observation in observationContainer.GetObservations())
            {
                if (observation.ObservationType != ObservationType.Coordinate &&
                    observation.ObservationType != ObservationType.ReferenceSystem)
                {
                    newObservationContainer.Add(observation);
                }
            }

            var coord = observationContainer.GetObservation<ICoordinateObservation>(ObservationType.Coordinate).Coordinates;


            double newLat = coord.Latitude;
            double newLon = coord.Longitude;
            double newHeight = coord.Height;

            double newVelNorth = double.NaN;
            double newVelEast = double.NaN;
            double newVelDown = double.NaN;

            bool bPossiblyConvert = false;
            if (needTransform)
                bPossiblyConvert = Convert(srcState, fromEpoch, TectonicPlate, TargetFrame.ReferenceFrame, toEpoch,
                    ref newLat, ref newLon, ref newHeight, ref newVelNorth, ref newVelEast, ref newVelDown);

            // Three outcomes. With no transform needed, the original coordinates are kept and
            // labelled with the target frame and an Undefined plate. When Convert fails, only the
            // original coordinates are kept, with no reference-system record. On success, the
            // converted coordinates are added together with the source record, the target record
            // and, if present, a velocity.
            if (!needTransform || !bPossiblyConvert)
            {
                newObservationContainer.Add(new CoordinateObservation(coord));
                if (!needTransform)
                    newObservationContainer.Add(new ReferenceSystemObservation(TargetFrame.ReferenceFrame, TectonicPlate.Undefined, toEpoch, _sToSystemEpsgId));
            }
            else
            {
                //add observations
                newObservationContainer.Add(new CoordinateObservation(new Coordinates(newLon, newLat, newHeight)));
                newObservationContainer.Add(new ReferenceSourceObservation(coord, srcState, fromEpoch));
                newObservationContainer.Add(new ReferenceSystemObservation(TargetFrame.ReferenceFrame, TectonicPlate, toEpoch, _sToSystemEpsgId));
                // The velocities stay NaN unless Convert computed them, which happens only when
                // the source and target map to the same string.
                if (!double.IsNaN(newVelNorth) && !double.IsNaN(newVelEast) && !double.IsNaN(newVelDown))
                    newObservationContainer.Add(new RTXVelocityObservation(newVelNorth, newVelEast, newVelDown));
            }

            return newObservationContainer;
        }

        /// <summary>
        /// An HD solution type takes precedence over a plain solution type. When neither is present
        /// the result is Invalid, and Transform then returns the container unchanged.
        /// </summary>
        private static SolutionType GetSolutionType(IObservationContainer observationContainer)
        {
            var solutionType = SolutionType.Invalid;

            if (observationContainer.HasObservation<IHDSolutionTypeObservation>(ObservationType.HDSolutionType))
            {
                solutionType = GetSolutionType(observationContainer.GetObservation<IHDSolutionTypeObservation>(ObservationType.HDSolutionType).HDSolutionType);
            }
            else if (observationContainer.HasObservation<ISolutionTypeObservation>(ObservationType.SolutionType))
            {
                solutionType = observationContainer.GetObservation<ISolutionTypeObservation>(ObservationType.SolutionType).SolutionType;
            }

            return solutionType;
        }

        /// <summary>
        /// Translates the HD enumeration into a SolutionType. Invalid and any value without a case
        /// give SolutionType.Invalid.
        /// </summary>
        private static SolutionType GetSolutionType(HDSolutionType hDSolutionType)
        {
            var solutionType = SolutionType.Invalid;
            switch (hDSolutionType)
            {
                case HDSolutionType.Invalid:
                    break;
                case HDSolutionType.Local:
                    solutionType = SolutionType.LocalWaas;
                    break;
                case HDSolutionType.Global:
                    solutionType = SolutionType.Omnistar;
                    break;
                case HDSolutionType.RtkWithGlonass:
                    solutionType = SolutionType.L1Glonass;
                    break;
                case HDSolutionType.DualFrequencyRtkWithGlonass:
                    solutionType = SolutionType.DualFrequencyGlonass;
                    break;
                case HDSolutionType.Rtk:
                    solutionType = SolutionType.L1;
                    break;
                case HDSolutionType.DualFrequencyRtk:
                    solutionType = SolutionType.DualFrequency;
                    break;
            }
            return solutionType;
        }

        /// <summary>
        /// True for Invalid, L1, DualFrequency and DualFrequencyGlonass. Transform uses this to
        /// decide when to assume Itrf2008 at the observation time.
        /// </summary>
        private static bool IsL1Solution(SolutionType solutionType)
        {
            return solutionType == SolutionType.Invalid
                || solutionType == SolutionType.L1
                || solutionType == SolutionType.DualFrequency
                || solutionType == SolutionType.DualFrequencyGlonass;
        }

        /// <summary>
        /// Uses the GPS time observation if one is present, otherwise the local clock. The result
        /// is the year plus DayOfYear divided by the number of days in that year. Example: 1 March
        /// 2021 is day 60 of 365, giving about 2021.164. 31 December gives exactly the next whole
        /// year.
        /// </summary>
        private static double GetDecimalYear(IObservationContainer observationContainer)
        {
            var date = DateTime.Now;
            if (observationContainer.HasObservation<IGpsTimeObservation>(ObservationType.GpsTime))
            {
                date = observationContainer.GetObservation<IGpsTimeObservation>(ObservationType.GpsTime).GpsTime;
            }

            var lastDayOfYear = new DateTime(date.Year, 12, 31);
            return date.Year + date.DayOfYear / (double)lastDayOfYear.DayOfYear;
        }

        /// <summary>
        /// Converts the position in place through the ref parameters and returns false when a frame
        /// has no name mapping or the library rejects the transform. On false, Transform ignores
        /// the coordinate values.
        /// </summary>
        private bool Convert(ReferenceFrame srcState, double InputEpoch, TectonicPlate plate, ReferenceFrame dstState, double OutputEpoch, ref double lat, ref double lon, ref double hgt, ref double velNorth, ref double velEast, ref double velDown)
        {
            string srcString = ReferenceFrameMap.MapReferenceFrameToNtrip(srcState);
            string dstString = ReferenceFrameMap.MapReferenceFrameToNtrip(dstState);

            if (srcString == null || dstString == null)
                return false;

            string plateString = plate.ToString();
            // Passes a null plate to the library when no plate is known.
            if (plateString == TectonicPlate.Undefined.ToString())
                plateString = null;

            double newLat = lat;
            double newLon = lon;
            double newHeight = hgt;

            double x, y, z;
            double shiftedLat, shiftedLon, shiftedHeight;
            double newX, newY, newZ;

            // Truncates epochs to hundredths of a year. Example: 2021.4567 becomes 2021.45.
            InputEpoch = Math.Floor(InputEpoch * 100) / 100;
            OutputEpoch = Math.Floor(OutputEpoch * 100) / 100;

            //convert the position
            ITRFTransformer trans = new ITRFTransformer();
            // On success lat, lon and hgt hold the output position, while newLat, newLon and
            // newHeight keep the input for the velocity step.
            if (
                !trans.Transform(srcString, plateString, InputEpoch, newLat, newLon, newHeight, dstString, OutputEpoch,
                    out lat, out lon, out hgt))
                return false;

            //Need to transform velocity
            if (srcString == dstString)
            {
                velNorth = 0;
                velEast = 0;
                velDown = 0;

                // This velocity comes from a second transform of the same input position, to
                // InputEpoch + 1. The difference between the two ECEF positions is a displacement
                // per year. It is projected onto the local north, east and down directions at the
                // input position.
                ITRFTransformer.GeoToXyz(newLat, newLon, newHeight, out x, out y, out z);
                trans.Transform(srcString, plateString, InputEpoch, newLat, newLon, newHeight,
                    dstString, InputEpoch + 1, out shiftedLat, out shiftedLon, out shiftedHeight);
                ITRFTransformer.GeoToXyz(shiftedLat, shiftedLon, shiftedHeight, out newX, out newY, out newZ);
                double upX, upY, upZ;
                // The unit up vector comes from the ECEF difference between the point and the same
                // point 1 higher. East is built from up in the XY plane, and north is the cross
                // product of up and east.
                ITRFTransformer.GeoToXyz(newLat, newLon, newHeight + 1, out upX, out upY, out upZ);
                upX -= x; upY -= y; upZ -= z;
                double upLen = Math.Sqrt(upX * upX + upY * upY + upZ * upZ);
                upX /= upLen; upY /= upLen; upZ /= upLen;
                double eastLen = Math.Sqrt(upX * upX + upY * upY);
                double eastX = -upY / eastLen, eastY = upX / eastLen;
                double northX = -upZ * eastY, northY = upZ * eastX, northZ = upX * eastY - upY * eastX;
                // The displacement is in ECEF units per year, because the shifted epoch is
                // InputEpoch + 1. Down is the negated projection onto up.
                double dX = newX - x, dY = newY - y, dZ = newZ - z;
                velNorth = dX * northX + dY * northY + dZ * northZ;
                velEast = dX * eastX + dY * eastY;
                velDown = -(dX * upX + dY * upY + dZ * upZ);
            }
            return true;
        }

        #endregion
    }
}
