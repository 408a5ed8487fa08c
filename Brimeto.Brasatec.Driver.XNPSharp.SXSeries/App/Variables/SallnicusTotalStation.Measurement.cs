/*
 * Drives a total station's positioning, target selection and measurement through a
 * request/response channel. Turning, target and tracking methods send one request each, either
 * waiting for the matching completion event or returning at once. GetTarget and ApplyTarget record
 * in calibration2.directReflex whether the active target is direct reflex, and Measure reads that
 * flag to choose which calibration constants feed the accuracy observations. Measure also stores
 * the precisions it used in calibration2, but only after BuildObservations accepts the measurement
 * state, so later calls with a zero distance precision reuse the last successful value.
 */
namespace App.Variables
{
    using System;
    using System.Collections.Generic;
    using Brimeto.Types;
    using Brimeto.Brasatec;
    using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations;
    using Brimeto.Brasatec.Interfaces.Tilt;
    using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
    using Brimeto.Brasatec.Interfaces.TotalStation.Targets;
    using Brimeto.Brasatec.Driver.XNPCommon;
    using Brimeto.Xnp.Wrapper;

    internal partial class SallnicusTotalStation : SallnicusInstrument
    {
        /// <summary>
        /// Maps tilt kinds a and b to Ok, c and e to Ignored, d to OutOfRange, and every other kind
        /// to Failed, keeping both record values whatever the state. Example: a record of kind d
        /// with values 0.001 and -0.002 gives LevelTilt(OutOfRange, 0.001, -0.002).
        /// </summary>
        internal static LevelTilt ReadLevelTilt(StatusRecord2 record)
        {
            TiltStatus kind = record.Kind;
            TiltState state;
            switch (kind)
            {
                case TiltStatus.a:
                case TiltStatus.b:
                    state = TiltState.Ok;
                    break;

                case TiltStatus.c:
                case TiltStatus.e:
                    state = TiltState.Ignored;
                    break;

                case TiltStatus.d:
                    state = TiltState.OutOfRange;
                    break;

                default:
                    state = TiltState.Failed;
                    break;
            }

            return new LevelTilt(state, (double)record.First, (double)record.Second);
        }

        /// <summary>
        /// Sends a change-face request and blocks until its completion event arrives, passing 5000
        /// as the wait limit; the event's content is discarded.
        /// </summary>
        internal void Reset()
        {
            ChangeFaceRequest2 request = new ChangeFaceRequest2();
            ChangeFaceCompleteEvent2 completed;
            this.SendRequestAndWait<ChangeFaceCompleteEvent2>(request, 5000, out completed);
        }

        /// <summary>
        /// Refreshes the vertical angle first, so the answer reflects the current reading rather
        /// than a stored one. It returns true when the whole number of half-turns in the angle is
        /// even. Example: 1.5 rad gives 0.48, truncated to 0, so true; 4.0 rad gives 1.27,
        /// truncated to 1, so false.
        /// </summary>
        public bool IsOnAxis()
        {
            this.UpdateVerticalAngle();
            return (int)(calibration2.verticalAngle / System.Math.PI) % 2 == 0;
        }

        internal void SetDirection(SphericalAngles angles)
        {
            // Both angles are normalized before sending; the leading argument is always zero.
            TurnToRequest2 request = new TurnToRequest2((TD64)0d, (TD64)MathUtilities.NormalizeAngle(angles.HorizontalAngle), (TD64)MathUtilities.NormalizeAngle(angles.VerticalAngle));
            TurnToCompleteEvent2 completed;
            this.SendRequestAndWait<TurnToCompleteEvent2>(request, 5000, out completed);
        }

        /// <summary>
        /// Normalizes the angle and turns only horizontally, waiting for the same
        /// TurnToCompleteEvent2 as SetDirection; SetVerticalAngle below mirrors this for the
        /// vertical axis.
        /// </summary>
        internal void SetHorizontalAngle(double angle)
        {
            TD64 other = (TD64)0d;
            TurnToHorizontalAngleRequest request = new TurnToHorizontalAngleRequest((TD64)MathUtilities.NormalizeAngle(angle), other);
            TurnToCompleteEvent2 completed;
            this.SendRequestAndWait<TurnToCompleteEvent2>(request, 5000, out completed);
        }

        internal void SetVerticalAngle(double angle)
        {
            TD64 other = (TD64)0d;
            TurnToVerticalAngleRequest request = new TurnToVerticalAngleRequest((TD64)MathUtilities.NormalizeAngle(angle), other);
            TurnToCompleteEvent2 completed;
            this.SendRequestAndWait<TurnToCompleteEvent2>(request, 5000, out completed);
        }

        /// <summary>
        /// The position is narrowed to ushort, so only values from 0 to 65535 reach the camera
        /// unchanged. This and the three camera queries below turn any non-ok status into an
        /// exception built by the host from the status, error info and the connection's root
        /// causes.
        /// </summary>
        public void MoveMotorToPosition(int position)
        {
            IRequestInfo info = MainCamera.StepperMoveToPos((TU16)(ushort)position);
            if (!info.IsOk)
            {
                throw host.MapToException(info.Status, info.ErrorInfo, Connection.RootCauses);
            }
        }

        public void GetMotorPositionLimits(out int minimum, out int maximum)
        {
            IRequestInfo info = MainCamera.GetMotorPositionLimits(out minimum, out maximum);
            if (!info.IsOk)
            {
                throw host.MapToException(info.Status, info.ErrorInfo, Connection.RootCauses);
            }
        }

        public void GetMotorPosition(out int position)
        {
            IRequestInfo info = MainCamera.GetMotorPosition(out position);
            if (!info.IsOk)
            {
                throw host.MapToException(info.Status, info.ErrorInfo, Connection.RootCauses);
            }
        }

        public void GetFocusDistance(out double value)
        {
            IRequestInfo info = MainCamera.GetFocusDistance(out value);
            if (!info.IsOk)
            {
                throw host.MapToException(info.Status, info.ErrorInfo, Connection.RootCauses);
            }
        }

        /// <summary>
        /// Unlike SetDirection, the angles are sent without normalization and the call returns
        /// without waiting for any event.
        /// </summary>
        internal void SetPointingAngles(double horizontal, double vertical)
        {
            PointingRequest request = new PointingRequest((TD64)horizontal, (TD64)vertical);
            this.SendRequestOnly(request);
        }

        /// <summary>
        /// Halt and Cancel send the same stop-positioning request; Halt blocks until a
        /// JoystickTurnCompleteEvent2 arrives, while Cancel returns as soon as the request is sent.
        /// </summary>
        internal void Halt()
        {
            JoystickTurnCompleteEvent2 completed;
            this.SendRequestAndWait<JoystickTurnCompleteEvent2>(new StopPositioningRequest2(), 5000, out completed);
        }

        internal void Cancel()
        {
            this.SendRequestOnly(new StopPositioningRequest2());
        }

        /// <summary>
        /// Asks the instrument which target is active and builds a matching target object from the
        /// factory passed in.
        /// </summary>
        internal void GetTarget(out ITarget target, IBrasatecTargets targets)
        {
            GetActiveTargetRequest request = new GetActiveTargetRequest();
            GetActiveTargetResponse response;
            this.SendRequestAndReceive<GetActiveTargetResponse>(request, out response);
            ActiveTargetKind activeTarget = response.ActiveTarget;
            // Kind c is reported as direct reflex; the laser pointer flag is true only when the
            // direct reflex device state is b.
            if (activeTarget == ActiveTargetKind.c)
            {
                calibration2.directReflex = true;
                GetDrTargetRequest directReflexRequest = new GetDrTargetRequest();
                GetDrTargetResponse directReflexResponse;
                this.SendRequestAndReceive<GetDrTargetResponse>(directReflexRequest, out directReflexResponse);
                IDirectReflexTarget directReflex = (IDirectReflexTarget)targets.CreateTarget(TargetType.DirectReflex);
                directReflex.UseLaserPointer = directReflexResponse.Target.State == DeviceState.b;
                target = directReflex;
                return;
            }

            // Any kind other than b or c yields a null target and leaves calibration2.directReflex
            // as it was.
            if (activeTarget != ActiveTargetKind.b)
            {
                target = null;
                return;
            }

            calibration2.directReflex = false;
            GetPrismTargetRequest prismRequest = new GetPrismTargetRequest();
            GetPrismTargetResponse prismResponse;
            this.SendRequestAndReceive<GetPrismTargetResponse>(prismRequest, out prismResponse);
            // Prism mode b is the only mode reported as an advanced prism in long range; every
            // other mode gives a plain Prism.
            if (prismResponse.Target.Mode != DeviceMode.b)
            {
                target = targets.CreateTarget(TargetType.Prism);
                return;
            }

            IPrismAdvancedTarget prism = (IPrismAdvancedTarget)targets.CreateTarget(TargetType.PrismAdvanced);
            prism.WorkingMode = WorkingMode.LongRange;
            target = prism;
        }

        /// <summary>
        /// Inverse of GetTarget: it sends the request that selects the given target, without
        /// waiting, and updates calibration2.directReflex to match. A null target throws when
        /// TargetType is read.
        /// </summary>
        internal void ApplyTarget(ITarget target)
        {
            TargetType targetType = target.TargetType;
            switch (targetType)
            {
                case TargetType.DirectReflex:
                    {
                        IDirectReflexTarget directReflex = (IDirectReflexTarget)target;
                        // Laser pointer on sends state b, off sends state a, matching how
                        // GetTarget reads the state back.
                        SetActiveTargetRequest request = new SetActiveTargetRequest(new DeviceStateValue { State = directReflex.UseLaserPointer ? DeviceState.b : DeviceState.a });
                        this.SendRequestOnly(request);
                        calibration2.directReflex = true;
                        return;
                    }

                case TargetType.Prism:
                    {
                        SetActiveTargetPrismRequest request = new SetActiveTargetPrismRequest(new DeviceModeValue { Mode = DeviceMode.a });
                        this.SendRequestOnly(request);
                        calibration2.directReflex = false;
                        return;
                    }

                default:
                    {
                        // DirectReflex and Prism are handled above. Anything else must be an
                        // advanced prism, or the method throws.
                        if (!(target is IPrismAdvancedTarget))
                        {
                            throw new ArgumentException("Invalid target type.");
                        }

                        IPrismAdvancedTarget prism = target as IPrismAdvancedTarget;
                        DeviceMode mode = DeviceMode.a;
                        // Standard keeps mode a, the same mode a Prism target sends. This
                        // means GetTarget later reports such a prism as Prism.
                        switch (prism.WorkingMode)
                        {
                            case WorkingMode.Standard:
                                break;

                            case WorkingMode.LongRange:
                                mode = DeviceMode.b;
                                break;

                            default:
                                throw new ArgumentException("Invalid target working mode.");
                        }

                        SetActiveTargetPrismRequest request = new SetActiveTargetPrismRequest(new DeviceModeValue { Mode = mode });
                        this.SendRequestOnly(request);
                        calibration2.directReflex = false;
                        return;
                    }
            }
        }

        /// <summary>
        /// Prism state is turned on only for tracking mode a; every other mode turns it off.
        /// </summary>
        private void SetTracking(TrackingMode2 mode)
        {
            host.GetInterfaceInternal<TargetControl>().ApplyPrismState(mode == TrackingMode2.a);
        }

        /// <summary>
        /// Returns a fixed value of 0 without asking the instrument; GetUpperLimit likewise returns
        /// a fixed 5.
        /// </summary>
        public double GetLowerLimit()
        {
            return 0;
        }

        public double GetUpperLimit()
        {
            return 5;
        }

        public double GetMeasurementTimeout()
        {
            GetPredictiveTrackingTimeResponse response;
            TimeSpan timeout;
            GetPredictiveTrackingTimeRequest request = new GetPredictiveTrackingTimeRequest();
            this.SendRequestAndReceive<GetPredictiveTrackingTimeResponse>(request, out response);
            // The instrument reports the tracking time in milliseconds; it is returned in seconds,
            // so 2500 becomes 2.5.
            timeout = TimeSpan.FromMilliseconds(Convert.ToDouble((int)response.TrackingTime));
            return timeout.TotalSeconds;
        }

        public void SetTimeout(double seconds)
        {
            // Seconds become milliseconds with Convert.ToInt32, which rounds to the nearest
            // integer, halves going to even; 2.5 s sends 2500, and 0.0015 s gives 1.5, sent as 2.
            SetPredictiveTrackingTimeRequest request = new SetPredictiveTrackingTimeRequest((TU32)Convert.ToInt32(seconds * 1000));
            this.SendRequestOnly(request);
        }

        /// <summary>
        /// Sends a stop-search request and returns without waiting for a reply.
        /// </summary>
        internal void Activate()
        {
            StopSearchRequest request = new StopSearchRequest();
            this.SendRequestOnly(request);
        }

        /// <summary>
        /// Sets the event handle held by the host's connection; nothing else is sent to the
        /// instrument.
        /// </summary>
        internal void SignalEvent()
        {
            host.XnpConnection.EventResetEvent.Set();
        }

        /// <summary>
        /// Returns the precisions stored by the last Measure that did not throw;
        /// GetLastDirectionalPrecision below does the same for the directional value.
        /// </summary>
        public double GetLastDistancePrecision()
        {
            return calibration2.distancePrecision;
        }

        public double GetLastDirectionalPrecision()
        {
            return calibration2.directionalPrecision;
        }

        /// <summary>
        /// Sends a general stop request without waiting; it is separate from the positioning stop
        /// used by Halt and Cancel.
        /// </summary>
        private void Stop()
        {
            StopRequest2 request = new StopRequest2();
            this.SendRequestOnly(request);
        }

        /// <summary>
        /// Runs one measurement, passing 12000 as the wait limit, converts the returned snapshot
        /// into observations and throws when the snapshot's state is not a success.
        /// </summary>
        internal IObservationContainer Measure(bool anglesOnly, double distancePrecision, double directionalPrecision)
        {
            // Mode b includes distance and mode c measures angles only; BuildObservations is told
            // to read distance only in mode b.
            MeasureMode mode = anglesOnly ? MeasureMode.c : MeasureMode.b;

            // Only a distance precision of exactly zero counts as "not given" and falls back to the
            // precision of the last successful measurement. A directional precision of zero is
            // passed through as is.
            if (System.Math.Abs(distancePrecision) < double.Epsilon)
            {
                distancePrecision = this.GetLastDistancePrecision();
            }

            // Both precisions are converted to device units and sent as the range settings of the
            // request.
            double first = ToDeviceUnits(distancePrecision);
            double second = ToDeviceUnits(directionalPrecision);
            RangeValue range = new RangeValue((TD64)first, (TD64)second);

            MeasureRequest2 request = new MeasureRequest2 { Mode = mode, Settings = range };
            MeasureCompleteEvent2 completed;
            this.SendRequestAndWait<MeasureCompleteEvent2>(request, 12000, out completed);

            IEnumerable<IObservation> observations = this.BuildObservations(completed.Payload, mode == MeasureMode.b, calibration2.directReflex);
            // These are stored only after BuildObservations returns. Any failed measurement state
            // throws first, so the last precisions stay unchanged.
            calibration2.distancePrecision = distancePrecision;
            calibration2.directionalPrecision = directionalPrecision;
            return new ObservationContainer(observations);
        }

        /// <summary>
        /// Collects distance, angle and tilt observations from the snapshot first and checks its
        /// state last, so the two InvalidMeasurementException cases carry every observation already
        /// built.
        /// </summary>
        private IEnumerable<IObservation> BuildObservations(DeviceSnapshot snapshot, bool withDistance, bool directReflex)
        {
            List<IObservation> observations = new List<IObservation>();
            // Divisor for angle precision: 100 when no distance is read, otherwise the measured
            // distance in metres.
            double scale = 100;

            // Distance is read only when it was requested and the detail selection is a; otherwise
            // no distance observations are added and the scale stays 100.
            if (withDistance && snapshot.Detail.Selection == SelectionMode.a)
            {
                double distance = ToMetres((uint)snapshot.Detail.Value);
                scale = distance;
                observations.Add(new DistanceObservation(distance));
                observations.Add(new DistanceAccuracyObservation(this.GetDistance(directReflex, false, distance)));
                double distancePrecision = ToMetres((double)snapshot.Range.First);
                // Precision values with magnitude up to 1e-07 are treated as absent and produce no
                // observation; the same threshold applies to the directional precision below.
                if (System.Math.Abs(distancePrecision) > 1e-07)
                {
                    observations.Add(new DistancePrecisionObservation(distancePrecision));
                }
            }

            // Angles are read only when the header mode byte is zero; the accuracy always uses the
            // non-alternate calibration constants.
            if ((byte)snapshot.Header.Mode == 0)
            {
                double horizontal = MathUtilities.NormalizeAngle((double)snapshot.Header.PrimaryValue);
                double vertical = MathUtilities.NormalizeAngle((double)snapshot.Header.SecondaryValue);
                observations.Add(new AngleObservation(horizontal, vertical));

                double horizontalAccuracy;
                double verticalAccuracy;
                this.GetAngleAccuracy(directReflex, false, out horizontalAccuracy, out verticalAccuracy);
                observations.Add(new AngleAccuracyObservation(horizontalAccuracy, verticalAccuracy));

                double directionalPrecision = ToMetres((double)snapshot.Range.Second);
                if (System.Math.Abs(directionalPrecision) > 1e-07)
                {
                    // Both angle precisions are the directional precision divided by the scale.
                    // Example: 0.002 at a distance of 50 gives 0.00004 for each axis; with no
                    // distance it is 0.002 / 100 = 0.00002.
                    double verticalPrecision = directionalPrecision / scale;
                    double horizontalPrecision = directionalPrecision / scale;
                    observations.Add(new AnglePrecisionObservation(horizontalPrecision, verticalPrecision));
                    observations.Add(new DirectionalPrecisionObservation(directionalPrecision));
                }
            }

            // Tilt is added only for kinds a and b, the same kinds ReadLevelTilt reports as Ok.
            if (snapshot.Record.Kind == TiltStatus.a || snapshot.Record.Kind == TiltStatus.b)
            {
                observations.Add(new TiltObservation((double)snapshot.Record.First, (double)snapshot.Record.Second));
            }

            // Only state a returns normally; b and e throw with the partial observations and
            // differing flags, c and f throw NoTargetException, d throws TargetLostException, and
            // any other state throws BrasatecException naming the state.
            switch (snapshot.Kind)
            {
                case TargetMeasureState.a:
                    return observations;

                case TargetMeasureState.b:
                    throw new InvalidMeasurementException(new ObservationContainer(observations), false, true, false);

                case TargetMeasureState.c:
                    throw new NoTargetException("No Target");

                case TargetMeasureState.d:
                    throw new TargetLostException("Target lost");

                case TargetMeasureState.e:
                    throw new InvalidMeasurementException(new ObservationContainer(observations), true, false, false);

                case TargetMeasureState.f:
                    throw new NoTargetException("No distance could be retrieved");

                default:
                    throw new BrasatecException(string.Format("MeasureData.Status unexpected: {0}", snapshot.Kind), 0);
            }
        }

        /// <summary>
        /// Picks one of four constant and scale pairs from the calibration according to the direct
        /// reflex and alternate flags; BuildObservations always passes alternate as false.
        /// </summary>
        private double GetDistance(bool directReflex, bool alternate, double distance)
        {
            double constant;
            double scale;
            if (directReflex)
            {
                if (alternate)
                {
                    constant = calibration.n;
                    scale = calibration.o;
                }
                else
                {
                    constant = calibration.j;
                    scale = calibration.k;
                }
            }
            else if (alternate)
            {
                constant = calibration.v;
                scale = calibration.w;
            }
            else
            {
                constant = calibration.r;
                scale = calibration.s;
            }

            // The result is the constant plus the absolute change the scale factor makes to the
            // distance. Example: constant 0.001, factor 1.000002 and distance 100 give 0.001 +
            // |100.0002 - 100| = 0.0012.
            return constant + Math.Abs(distance * MathUtilities.ToScaleFactor(scale) - distance);
        }
    }
}
