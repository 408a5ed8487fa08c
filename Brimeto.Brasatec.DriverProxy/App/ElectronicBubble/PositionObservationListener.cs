/*
 * Turns each native position update into a managed ObservationContainer and hands it to the
 * sensor's event queue, optionally passing it through the datum transformation held in the
 * sensor's survey settings. onPositionUpdate calls the static ConvertObservations, which walks the
 * native observations and builds one managed observation for each recognised type, translating
 * native enum values through the nested mapping tables. The EventInvokeQueue property is the only
 * state the callback relies on: it supplies the sensor used to look up survey settings and to log
 * errors, and it receives the finished event arguments. It has to be assigned before updates
 * arrive, or the update is dropped after an error report.
 */
using System;

using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk;

using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Bridge.Features.Rtk;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;

namespace App.ElectronicBubble
{
    ///<summary>
    /// PositionListener Bridge maps the native position event back to a .NET event
    ///</summary>
    internal class PositionObservationListener : IPositionListenerProxy, IListenerBridge<PositioningObservationEventArgs>
    {
        ///<summary>
        /// Construct a new <see cref="PositionObservationListener"/> object
        /// EventInvokeQueue and EventHandler must initialized properly to make this bridge work
        ///</summary>
        public PositionObservationListener()
            :base()
        {
        }

        #region IPositionListenerProxy Members

        ///<summary>
        /// Event occurs when the position update
        ///</summary>
        public override void onPositionUpdate(PositioningObservationUpdateProxy positioningObservationUpdate)
        {
            // Conversion runs before the try block, so an exception thrown while converting, such
            // as an out-of-range time or age, leaves this method without logging anything or
            // queuing anything.
            ObservationContainer observations = ConvertObservations(positioningObservationUpdate.getObservations());

            // Stays null unless the sensor exposes the survey interface, has settings, and its
            // DatumTransformation is of the concrete DatumTransformation type. The as cast yields
            // null for any other implementation, and a null value means the observations are
            // queued exactly as converted.
            DatumTransformation transformation = null;
            try
            {
                // If EventInvokeQueue has not been assigned, this access throws
                // NullReferenceException, which the catch below reports to the exception notifier.
                IBrasatecRtkSurvey proxy = EventInvokeQueue.Sensor.GetInterface<IBrasatecRtkSurvey>();
                // A null result means the sensor has no survey feature; the transformation then
                // stays null and no error is reported.
                if (proxy != null)
                {
                    SurveySettings settings = proxy.SurveySettings;
                    transformation = settings != null ? settings.DatumTransformation as DatumTransformation : null;
                }
            }
            catch (Exception exp)
            {
                // A failure while reading the survey settings is logged and reported but does not
                // stop the update; the observations are then queued untransformed. The log entry
                // is skipped when no queue is set, and the null check further down then returns.
                var logQueue = this.EventInvokeQueue;
                if (logQueue != null)
                {
                    logQueue.Sensor.ErrorLog("IPositionListenerProxy", exp, "Get DatumTransformation");
                }
                // The notifier is informed whether or not the local log entry could be written.
                EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, exp);
            }

            // The queue is read once into a local and checked, so nothing is enqueued while no
            // queue is attached.
            var queue = this.EventInvokeQueue;
            if (queue == null)
            {
                return;
            }

            // With a transformation, the queue's sensor and the converted container go to
            // TransformObservations, and its result is what the event carries; without one, the
            // converted container is wrapped as it is. The listener never calls EventHandler
            // itself and leaves delivery to the queue.
            queue.Enqueue( transformation != null ?
                           new PositioningObservationEventArgs(transformation.TransformObservations( this.EventInvokeQueue.Sensor, observations)) :
                           new PositioningObservationEventArgs( observations));
        }//onPositionUpdate

        #endregion
        #region Mapping

        /// <summary>
        /// Walks the native container in order and appends one managed observation per recognised
        /// type, so the output keeps the input order. Unrecognised types are dropped, and an empty
        /// input gives an empty container. It is static and reads no instance state, so it works
        /// without a queue.
        /// </summary>
        public static ObservationContainer ConvertObservations( GNSSObservationContainerProxy observations)
        {
            var result = new ObservationContainer();

            // The using block disposes the enumerator even when a conversion throws partway
            // through; the partly built result is then lost because the exception propagates to
            // the caller.
            using (IGNSSObservationVector.IGNSSObservationVectorEnumerator enumerator = observations.getObservations().GetEnumerator() )
            while(enumerator.MoveNext())
            {
                var observation = enumerator.Current;
                // The type is read once and compared against each constant in turn, so every
                // native observation adds at most one entry.
                GNSSObservationTypeProxy observationType = observation.getObservationType();

                if (GNSSObservationTypeProxy.OT_Coordinate == observationType)
                {
                    // Each typed getter is called only inside the branch whose type check matches
                    // it.
                    var coordinate = IGNSSObservationProxy.getCoordinateObservation(observation);
                    // Values are read as longitude, latitude, height and passed to Coordinates in
                    // that order, with no unit conversion here.
                    result.Add( new CoordinateObservation( new Coordinates( coordinate.getCoordinates().getLongitude(), coordinate.getCoordinates().getLatitude(), coordinate.getCoordinates().getHeight())));
                }
                else
                if (GNSSObservationTypeProxy.OT_GPSTime == observationType)
                {
                    var gpsTime = IGNSSObservationProxy.getGPSTimeObservation(observation);

                    // A fixed base of 1970-01-01 with unspecified DateTimeKind; the native time
                    // value is counted in seconds from it.
                    DateTime gpsEpoch = new DateTime(1970, 01, 01);

                    // Example: a getGPSTime() value of 86400.5 gives 1970-01-02 00:00:00.5. The
                    // UTC offset is stored alongside and is not applied to the time. AddSeconds
                    // throws ArgumentOutOfRangeException if the result falls outside the DateTime
                    // range.
                    result.Add( new GpsTimeObservation( gpsEpoch.AddSeconds(gpsTime.getGPSTime()), gpsTime.getGPSUTCOffset()));
                }
                else
                if (GNSSObservationTypeProxy.OT_SolutionType == observationType)
                {
                    var solution = IGNSSObservationProxy.getSolutionTypeObservation(observation);
                    // MapValueToKey looks up the native value among the pairs registered in
                    // SolutionTypeMap.Fill and returns the managed key paired with it.
                    result.Add(new SolutionTypeObservation(MappingTable<SolutionTypeMap, SolutionType, SolutionTypeProxy>.Map.MapValueToKey(solution.getSolutionType())));
                }
                else
                if (GNSSObservationTypeProxy.OT_HDSolutionType == observationType)
                {
                    var solution = IGNSSObservationProxy.getHDSolutionTypeObservation(observation);
                    // Same reverse lookup as the solution type, but against the pairs in
                    // HdSolutionTypeMap.
                    result.Add(new HDSolutionTypeObservation(MappingTable<HdSolutionTypeMap, HDSolutionType, HDSolutionTypeProxy>.Map.MapValueToKey(solution.getHDSolutionType())));
                }
                else
                if (GNSSObservationTypeProxy.OT_Precision == observationType)
                {
                    var precision = IGNSSObservationProxy.getPrecisionObservation(observation);
                    // Horizontal precision comes first and vertical second, the same order the
                    // ground precision branch uses.
                    result.Add(new PrecisionObservation(precision.getHorizontalPrecision(), precision.getVerticalPrecision()));
                }
                else
                if (GNSSObservationTypeProxy.OT_CorrectionAge == observationType)
                {
                    var correction = IGNSSObservationProxy.getCorrectionAgeObservation(observation);
                    // The native age is in seconds; for example 2.5 becomes 00:00:02.5.
                    // TimeSpan.FromSeconds throws OverflowException for values beyond the TimeSpan
                    // range and ArgumentException for NaN.
                    var age = TimeSpan.FromSeconds(correction.getAge());
                    result.Add( new CorrectionAgeObservation( age));
                }
                else
                if (GNSSObservationTypeProxy.OT_DilutionOfPrecision == observationType)
                {
                    var dilution = IGNSSObservationProxy.getDilutionOfPrecisionObservation(observation);
                    // Carries HDOP, VDOP and PDOP in that order; the extended variant below adds
                    // GDOP and TDOP after them.
                    result.Add(new DilutionOfPrecisionObservation(dilution.getHDOP(), dilution.getVDOP(), dilution.getPDOP()));
                }
                else
                if (GNSSObservationTypeProxy.OT_Epoch == observationType)
                {
                    var epoch = IGNSSObservationProxy.getEpochObservation(observation);
                    // The epoch value is passed through unchanged.
                    result.Add(new EpochObservation(epoch.getEpoch()));
                }
                else
                if (GNSSObservationTypeProxy.OT_ExtendedDilutionOfPrecision == observationType)
                {
                    var dilution = IGNSSObservationProxy.getExtendedDilutionOfPrecisionObservation(observation);
                    result.Add(new ExtendedDilutionOfPrecisionObservation(dilution.getHDOP(), dilution.getVDOP(), dilution.getPDOP(), dilution.getGDOP(), dilution.getTDOP()));
                }
                else
                if (GNSSObservationTypeProxy.OT_ReferenceSystem == observationType)
                {
                    var system = IGNSSObservationProxy.getReferenceSystemObservation(observation);
                    // The reference frame and the tectonic plate are each translated through their
                    // own table, while the epoch is copied unchanged.
                    result.Add(new ReferenceSystemObservation(
                        MappingTable<ReferenceFrameMap, ReferenceFrame, ReferenceFrameProxy>.Map .MapValueToKey(system.getReferenceFrame()),
                        MappingTable<TectonicPlateTypeMap, TectonicPlate, TectonicPlateProxy>.Map .MapValueToKey(system.getTectonicPlate()),
                        system.getEpoch()));
                }
                else
                if (GNSSObservationTypeProxy.OT_RMS == observationType)
                {
                    var rms = IGNSSObservationProxy.getRMSObservation(observation);
                    // The RMS value is copied without scaling.
                    result.Add( new RmsObservation( rms.getRMS()));
                }
                else
                if (GNSSObservationTypeProxy.OT_RatioAtInitialization == observationType)
                {
                    var init = IGNSSObservationProxy.getRatioAtInitializationObservation(observation);
                    // The initialization ratio is copied as reported.
                    result.Add(new RatioAtInitializationObservation(init.getRatio()));
                }
                else
                if (GNSSObservationTypeProxy.OT_RTKStatus == observationType)
                {
                    var rtk = IGNSSObservationProxy.getRTKStatusObservation(observation);
                    // The native error status is translated back through the pairs registered in
                    // RtkErrorStatusMap.
                    result.Add(new RtkStatusObservation(MappingTable<RtkErrorStatusMap, RTKErrorStatus, RTKErrorStatusProxy>.Map.MapValueToKey(rtk.getRTKErrorStatus())));
                }
                else
                if (GNSSObservationTypeProxy.OT_Satellites == observationType)
                {
                    var satellite = IGNSSObservationProxy.getSatellitesObservation(observation);
                    // Only the satellite count is taken from this observation.
                    result.Add(new SatellitesObservation(satellite.getNumberOfSatellites()));
                }
                else
                if (GNSSObservationTypeProxy.OT_GroundCoordinate == observationType)
                {
                    var coordinate = IGNSSObservationProxy.getGroundCoordinateObservation(observation);
                    // Built with the same longitude, latitude, height order as the plain
                    // coordinate branch, but wrapped in GroundCoordinateObservation so consumers
                    // can tell the two kinds apart.
                    result.Add(new GroundCoordinateObservation(new Coordinates(coordinate.getCoordinates().getLongitude(), coordinate.getCoordinates().getLatitude(), coordinate.getCoordinates().getHeight())));
                }
                else
                if (GNSSObservationTypeProxy.OT_GroundPrecision == observationType)
                {
                    var worldPrecision = IGNSSObservationProxy.getGroundPrecisionObservation(observation);
                    // Same horizontal-then-vertical order as the plain precision branch, wrapped
                    // as a ground precision observation.
                    result.Add( new GroundPrecisionObservation( worldPrecision.getHorizontalPrecision(), worldPrecision.getVerticalPrecision()));
                }
                else
                if (GNSSObservationTypeProxy.OT_GNSSTilt == observationType)
                {
                    var tilt = IGNSSObservationProxy.getGNSSTiltObservation(observation);
                    // Tilt and tilt precision are filled through object initializers instead of
                    // constructors, setting pitch, roll and yaw by name.
                    result.Add(new TiltObservation { Pitch = tilt.getPitch(), Roll = tilt.getRoll(), Yaw = tilt.getYaw() });
                }
                else
                if (GNSSObservationTypeProxy.OT_TiltPrecision == observationType)
                {
                    var tilt = IGNSSObservationProxy.getTiltPrecisionObservation(observation);
                    result.Add(new TiltPrecisionObservation { PitchPrecision = tilt.getPitchPrecision(), RollPrecision = tilt.getRollPrecision(), YawPrecision = tilt.getYawPrecision() });
                }
                else
                if (GNSSObservationTypeProxy.OT_MagneticDisturbance == observationType)
                {
                    var disturbance = IGNSSObservationProxy.getMagneticDisturbanceObservation(observation);
                    // Direction disturbance is the first argument and strength disturbance the
                    // second.
                    result.Add(new MagneticDisturbanceObservation(disturbance.getMagneticDirectionDisturbance(), disturbance.getMagneticStrengthDisturbance()));
                }
                else
                if (GNSSObservationTypeProxy.OT_Velocity == observationType)
                {
                    var velocity = IGNSSObservationProxy.getVelocityObservation(observation);
                    // Passed as heading, horizontal speed and vertical speed, in that order.
                    result.Add(new VelocityObservation(velocity.getHeading(), velocity.getHorizontal(), velocity.getVertical()));
                }
                else
                if (GNSSObservationTypeProxy.OT_VCV == observationType)
                {
                    var vcv = IGNSSObservationProxy.getVCVObservation(observation);
                    // The six upper-triangle components (xx, xy, xz, yy, yz, zz) plus the unit
                    // variance; the lower triangle follows from symmetry.
                    result.Add(new VCVObservation(vcv.getVCVxx(), vcv.getVCVxy(), vcv.getVCVxz(), vcv.getVCVyy(), vcv.getVCVyz(), vcv.getVCVzz(), vcv.getUnitVariance()));
                }
                else
                if (GNSSObservationTypeProxy.OT_PositionSigma == observationType)
                {
                    var positionSigma = IGNSSObservationProxy.getPositionSigmaObservation(observation);
                    // Seven values in a fixed positional order: sigma north, sigma east, sigma
                    // height, north-east covariance, semi-major axis, semi-minor axis,
                    // orientation. Any reordering here swaps meanings silently, because every
                    // argument is a plain number.
                    result.Add(new PositionSigmaObservation(positionSigma.getSigmaNorth(), positionSigma.getSigmaEast(), positionSigma.getSigmaHeight(), positionSigma.getCovarianceNE(), positionSigma.getSemiMajorAxis(), positionSigma.getSemiMinorAxis(), positionSigma.getOrientation()));
                }
                else
                if (GNSSObservationTypeProxy.OT_RTXPositionType == observationType)
                {
                    var positionType = IGNSSObservationProxy.getRTXPositionTypeObservation(observation);
                    // The native position type is translated back through the four pairs
                    // registered in RtxPositionTypeMap.
                    result.Add(new RTXPositionTypeObservation(MappingTable<RtxPositionTypeMap, RTXPositionType, RTXPositionTypeProxy>.Map.MapValueToKey(positionType.getRTXPositionType())));
                }
                else
                if (GNSSObservationTypeProxy.OT_RTXVelocity == observationType)
                {
                    var velocity = IGNSSObservationProxy.getRTXVelocityObservation(observation);
                    // The X, Y and Z components are copied in that order with no conversion.
                    result.Add(new RTXVelocityObservation(velocity.getX(), velocity.getY(), velocity.getZ()));
                }
                else
                if (GNSSObservationTypeProxy.OT_GeoidUndulation == observationType)
                {
                    var undulation = IGNSSObservationProxy.getGeoidUndulationObservation(observation);
                    // Only the deviation value is taken from the undulation observation.
                    result.Add(new GeoidUndulationObservation(undulation.getDeviation()));
                }
                else
                {
                    // ignore unsupported observations
                }
            }

            // Returned even when nothing was recognised, so callers always get a container and
            // never null.
            return result;
        }

        #endregion


        #region IListenerBridge<PositioningObservationEventArgs>

        ///<summary>
        /// EventInvokeQueue for the sensor instance that operates asynchronous invoking of the event
        ///</summary>
        public IEventInvokeQueue<PositioningObservationEventArgs> EventInvokeQueue{get; set;}

        ///<summary>
        /// EventHandler of the sensor instance that will be invoked asynchronously
        ///</summary>
        public EventHandler<PositioningObservationEventArgs> EventHandler { get; set; }

        #endregion

        /// <summary>
        /// Pairs each managed solution type (key) with its native counterpart (value). The
        /// converter looks up in the value-to-key direction, so a new native solution type needs a
        /// pair added here before it can be translated.
        /// </summary>
        private class SolutionTypeMap : MappingTable<SolutionTypeMap, SolutionType, SolutionTypeProxy>
        {
            /// <summary>
            /// Registers seven pairs, one per Add call.
            /// </summary>
            protected override void Fill()
            {
                Add( SolutionType.Autonomous, SolutionTypeProxy.ST_Autonomous);
                Add( SolutionType.RTK, SolutionTypeProxy.ST_RTK);
                Add( SolutionType.XFill, SolutionTypeProxy.ST_XFill);
                Add( SolutionType.RTX, SolutionTypeProxy.ST_RTX);
                Add( SolutionType.SBAS, SolutionTypeProxy.ST_SBAS);
                Add( SolutionType.RTKFloat, SolutionTypeProxy.ST_RTKFloat);
                Add( SolutionType.Differential, SolutionTypeProxy.ST_Differential);
            }
        }

        /// <summary>
        /// Registers four RTX position types, and the converter's RTX position branch looks them up
        /// by native value.
        /// </summary>
        private class RtxPositionTypeMap : MappingTable<RtxPositionTypeMap, RTXPositionType, RTXPositionTypeProxy>
        {
            protected override void Fill()
            {
                Add(RTXPositionType.FieldPoint, RTXPositionTypeProxy.PT_FieldPoint);
                Add(RTXPositionType.CenterPoint, RTXPositionTypeProxy.PT_CenterPoint);
                Add(RTXPositionType.CenterPointFastInit, RTXPositionTypeProxy.PT_CenterPointFastInit);
                Add(RTXPositionType.ViewPoint, RTXPositionTypeProxy.PT_ViewPoint);
            }
        }

        /// <summary>
        /// Registers six HD solution pairs. The managed HDRTK and XFillRTX names pair with native
        /// constants carrying the HDST_ prefix.
        /// </summary>
        private class HdSolutionTypeMap : MappingTable<HdSolutionTypeMap, HDSolutionType, HDSolutionTypeProxy>
        {
            protected override void Fill()
            {
                Add( HDSolutionType.Autonomous, HDSolutionTypeProxy.HDST_Autonomous);
                Add( HDSolutionType.HDRTK, HDSolutionTypeProxy.HDST_HDRTK);
                Add( HDSolutionType.SBAS, HDSolutionTypeProxy.HDST_SBAS);
                Add( HDSolutionType.RTX, HDSolutionTypeProxy.HDST_RTX);
                Add( HDSolutionType.Differential, HDSolutionTypeProxy.HDST_Differential);
                Add( HDSolutionType.XFillRTX, HDSolutionTypeProxy.HDST_XFillRTX);
            }
        }

        /// <summary>
        /// Registers fourteen RTK error statuses; each managed name matches its native constant
        /// once the RTKES_ prefix is removed.
        /// </summary>
        private class RtkErrorStatusMap : MappingTable<RtkErrorStatusMap, RTKErrorStatus, RTKErrorStatusProxy>
        {
            protected override void Fill()
            {
                Add( RTKErrorStatus.RadioLinkDown, RTKErrorStatusProxy.RTKES_RadioLinkDown);
                Add( RTKErrorStatus.NoBaseStation, RTKErrorStatusProxy.RTKES_NoBaseStation);
                Add( RTKErrorStatus.NewBaseStationDetectedWait, RTKErrorStatusProxy.RTKES_NewBaseStationDetectedWait);
                Add( RTKErrorStatus.LowRoverSVSignalStrength, RTKErrorStatusProxy.RTKES_LowRoverSVSignalStrength);
                Add( RTKErrorStatus.LowRefStationSVSignalStrength, RTKErrorStatusProxy.RTKES_LowRefStationSVSignalStrength);
                Add( RTKErrorStatus.RMSExceedsLimit, RTKErrorStatusProxy.RTKES_RMSExceedsLimit);
                Add( RTKErrorStatus.WaitingForL2BaseData, RTKErrorStatusProxy.RTKES_WaitingForL2BaseData);
                Add( RTKErrorStatus.WaitingForL2SVsAtRover, RTKErrorStatusProxy.RTKES_WaitingForL2SVsAtRover);
                Add( RTKErrorStatus.DataNotSynced, RTKErrorStatusProxy.RTKES_DataNotSynced);
                Add( RTKErrorStatus.RTKUnableToInitialize, RTKErrorStatusProxy.RTKES_RTKUnableToInitialize);
                Add( RTKErrorStatus.LessThan5SVs, RTKErrorStatusProxy.RTKES_LessThan5SVs);
                Add( RTKErrorStatus.InsufficientAveraging, RTKErrorStatusProxy.RTKES_InsufficientAveraging);
                Add( RTKErrorStatus.InsufficientL2Measurement, RTKErrorStatusProxy.RTKES_InsufficientL2Measurement);
                Add( RTKErrorStatus.NoRTXOffshore, RTKErrorStatusProxy.RTKES_NoRTXOffshore);
            }
        }

        /// <summary>
        /// Registers thirty-nine reference frames, read back by value when a reference system
        /// observation is converted.
        /// </summary>
        private class ReferenceFrameMap : MappingTable<ReferenceFrameMap, ReferenceFrame, ReferenceFrameProxy>
        {
            protected override void Fill()
            {
                Add(ReferenceFrame.Off, ReferenceFrameProxy.ReferenceFrame_Off);
                // Managed Undefined pairs with native ReferenceFrame_Unknown; here the names
                // differ, while the other pairs match by name.
                Add(ReferenceFrame.Undefined, ReferenceFrameProxy.ReferenceFrame_Unknown);
                Add(ReferenceFrame.Itrf1988, ReferenceFrameProxy.ReferenceFrame_ITRF1988);
                Add(ReferenceFrame.Itrf1989, ReferenceFrameProxy.ReferenceFrame_ITRF1989);
                Add(ReferenceFrame.Itrf1990, ReferenceFrameProxy.ReferenceFrame_ITRF1990);
                Add(ReferenceFrame.Itrf1991, ReferenceFrameProxy.ReferenceFrame_ITRF1991);
                Add(ReferenceFrame.Itrf1992, ReferenceFrameProxy.ReferenceFrame_ITRF1992);
                Add(ReferenceFrame.Itrf1993, ReferenceFrameProxy.ReferenceFrame_ITRF1993);
                Add(ReferenceFrame.Itrf1994, ReferenceFrameProxy.ReferenceFrame_ITRF1994);
                Add(ReferenceFrame.Itrf1996, ReferenceFrameProxy.ReferenceFrame_ITRF1996);
                Add(ReferenceFrame.Itrf1997, ReferenceFrameProxy.ReferenceFrame_ITRF1997);
                Add(ReferenceFrame.Itrf2000, ReferenceFrameProxy.ReferenceFrame_ITRF2000);
                Add(ReferenceFrame.Itrf2005, ReferenceFrameProxy.ReferenceFrame_ITRF2005);
                Add(ReferenceFrame.Itrf2008, ReferenceFrameProxy.ReferenceFrame_ITRF2008);
                Add(ReferenceFrame.Nad83, ReferenceFrameProxy.ReferenceFrame_NAD83);
                Add(ReferenceFrame.Nad83Csrs, ReferenceFrameProxy.ReferenceFrame_NAD83CSRS);
                Add(ReferenceFrame.Nad83Cors96, ReferenceFrameProxy.ReferenceFrame_NAD83CORS96);
                Add(ReferenceFrame.Etrs89, ReferenceFrameProxy.ReferenceFrame_ETRS89);
                Add(ReferenceFrame.Etrf2000R05, ReferenceFrameProxy.ReferenceFrame_ETRF2000R05);
                Add(ReferenceFrame.Nad832011, ReferenceFrameProxy.ReferenceFrame_NAD832011);
                Add(ReferenceFrame.Nad83Ma11, ReferenceFrameProxy.ReferenceFrame_NAD83MA11);
                Add(ReferenceFrame.Sirgas2000, ReferenceFrameProxy.ReferenceFrame_SIRGAS2000);
                Add(ReferenceFrame.Sirgas95, ReferenceFrameProxy.ReferenceFrame_SIRGAS95);
                Add(ReferenceFrame.SirgasCon, ReferenceFrameProxy.ReferenceFrame_SIRGASCON);
                Add(ReferenceFrame.Nad83Pa11, ReferenceFrameProxy.ReferenceFrame_NAD83PA11);
                Add(ReferenceFrame.Rgf93v2, ReferenceFrameProxy.ReferenceFrame_RGF93v2);
                Add(ReferenceFrame.Cgcs2000, ReferenceFrameProxy.ReferenceFrame_CGCS2000);
                Add(ReferenceFrame.Nzgd2000, ReferenceFrameProxy.ReferenceFrame_NZGD2000);
                Add(ReferenceFrame.Jgd2000, ReferenceFrameProxy.ReferenceFrame_JGD2000);
                Add(ReferenceFrame.Posgar07, ReferenceFrameProxy.ReferenceFrame_POSGAR07);
                Add(ReferenceFrame.Rgaf09, ReferenceFrameProxy.ReferenceFrame_RGAF09);
                Add(ReferenceFrame.Rgfg95, ReferenceFrameProxy.ReferenceFrame_RGFG95);
                Add(ReferenceFrame.Rgnc9193, ReferenceFrameProxy.ReferenceFrame_RGNC9193);
                Add(ReferenceFrame.Rgr92, ReferenceFrameProxy.ReferenceFrame_RGR92);
                Add(ReferenceFrame.Gda94, ReferenceFrameProxy.ReferenceFrame_GDA94);
                Add(ReferenceFrame.Rgtaaf07, ReferenceFrameProxy.ReferenceFrame_RGTAAF07);
                Add(ReferenceFrame.MagnaSirgas, ReferenceFrameProxy.ReferenceFrame_MAGNASIRGAS);
                Add(ReferenceFrame.Est97, ReferenceFrameProxy.ReferenceFrame_EST97);
                Add(ReferenceFrame.Itrf2014, ReferenceFrameProxy.ReferenceFrame_ITRF2014);
            }
        }
    }
}
