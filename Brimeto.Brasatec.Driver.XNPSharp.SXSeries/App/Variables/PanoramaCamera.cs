/*
 * Adapts an instrument's panorama functions to the panorama camera feature interface. It
 * advertises and builds capture parameters, turns the chosen parameters into an instrument
 * rotation plan, and relays status and image events to listeners while a run is going.
 * StartPanorama reads the parameters, sets State to Running, plans either a polygon or a bounded
 * rotation, then blocks until something else moves State out of Running. Every State assignment
 * signals a shared AutoResetEvent that the wait loops in StartPanorama and StopPanorama poll. The
 * start time and white balance saved at start are later used by ReportEstimate and
 * CapturePanoramaImage.
 */
using System.Linq;

namespace App.Variables {
    /// <summary>
    /// StartPanorama and StopPanorama block the caller until the state leaves Running, and then
    /// rethrow any error recorded for the run.
    /// </summary>
    internal class PanoramaCamera : Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Panorama.CameraFeaturePanoramaBase {
        /// <summary>
        /// Supplies the connection check, the connection event and every instrument call (planning,
        /// estimating, shutdown, focus, aperture, height offset).
        /// </summary>
        private readonly XnpCameraSensor sensor;
        /// <summary>
        /// Used for its CameraInfo when reading focus and for its FeatureImage, which lists and
        /// creates every capture parameter that is not panorama-specific.
        /// </summary>
        private readonly ImagingCameraBase camera;
        /// <summary>
        /// Set in BeginPanorama just before State becomes Running, and passed to BuildEstimate so
        /// progress reports can relate to when the run began.
        /// </summary>
        private System.DateTime panoramaStartTime;
        /// <summary>
        /// Its first element is the default offered by the resolution parameter.
        /// ReadCaptureParameters instead prefers whichever entry maps to FrameKind.a. If the
        /// sequence is empty, First() in CreateCaptureParameter throws InvalidOperationException.
        /// </summary>
        private readonly System.Collections.Generic.IEnumerable<Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaResolution> supportedResolutions;

        /// <summary>
        /// Chosen once per StartPanorama and stamped on every image built in CapturePanoramaImage
        /// during that run.
        /// </summary>
        private Brimeto.Brasatec.Interfaces.Vision.Image.WhiteBalanceType whiteBalance;

        /// <summary>
        /// Auto-reset, so each Set releases one WaitOne. A Set with nobody waiting leaves the event
        /// signaled, so a later wait may return at once; the loops recheck State, so an early
        /// return only costs one extra check.
        /// </summary>
        private readonly System.Threading.AutoResetEvent stateChanged = new System.Threading.AutoResetEvent(false);

        public PanoramaCamera(XnpCameraSensor cameraSensor, ImagingCameraBase imagingCamera, System.Collections.Generic.IEnumerable<Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaResolution> resolutions) {
            sensor = cameraSensor;
            camera = imagingCamera;
            supportedResolutions = resolutions;
            // On disconnect the state drops to NotRunning, which also releases any call blocked in
            // the Running wait loops.
            sensor.ConnectionStateChanged += this.OnConnectionStateChanged;
        }

        /// <summary>
        /// Only Disconnected is acted on. Every other connection state leaves the panorama state
        /// untouched.
        /// </summary>
        private void OnConnectionStateChanged(object sender, Brimeto.Brasatec.Connection.ConnectionStateChangedEventArgs args) {
            if (args.ConnectionState == Brimeto.Brasatec.Connection.ConnectionState.Disconnected) {
                State = Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaState.NotRunning;
            }
        }

        /// <summary>
        /// The setter signals stateChanged on every assignment, even one that repeats the current
        /// value. Any code that changes State therefore wakes a blocked Start or Stop call.
        /// </summary>
        public override Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaState State {
            get => base.State;
            protected set {
                base.State = value;
                stateChanged.Set();
            }
        }

        /// <summary>
        /// The completion event is raised while the state is still Running. Waiters in StartPanorama
        /// only resume after the switch to NotRunning that follows.
        /// </summary>
        internal void OnPanoramaError(Brimeto.Brasatec.BrasatecException error) {
            base.FirePanoramaCompleteEvent(error);
            State = Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaState.NotRunning;
        }

        /// <summary>
        /// Builds the progress estimate from the status code and flags, the saved start time and
        /// the status timestamp cast to int, then raises it as a status update. It reads
        /// panoramaStartTime, so it is only meaningful after BeginPanorama has run.
        /// </summary>
        public void ReportEstimate(PanoramaUpdateEvent updateEvent) {
            Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Panorama.PanoramaEstimate estimate = SallnicusTotalStation.BuildEstimate(updateEvent.Status.Code, updateEvent.Status.Flags, panoramaStartTime, (int)updateEvent.Status.Timestamp, sensor.XnpConnection.UsesCirronet);
            base.FirePanoramaStatusUpdate(new Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaStatusUpdateEventArgs(estimate));
        }

        /// <summary>
        /// Focus and aperture are read from the instrument at the moment each image arrives, not at
        /// start. The image is labelled JPEG and wraps the stream as given, together with the run's
        /// white balance and the event payload. The status code is cast to ushort for the update
        /// args.
        /// </summary>
        public void CapturePanoramaImage(System.IO.Stream imageStream, System.Collections.Generic.IEnumerable<Brimeto.Brasatec.Interfaces.Vision.Property.IImagingProperty> properties, PanoramaUpdateEvent updateEvent) {
            int cameraValue = sensor.Instrument.GetFocus(camera.CameraInfo);
            Brimeto.Brasatec.Interfaces.Vision.Image.IImageCapture img = new CapturedImage(Brimeto.Brasatec.Interfaces.Vision.Image.ImageFormatType.Jpeg, imageStream, whiteBalance, updateEvent.Payload, properties, sensor.Instrument.GetAperture(), cameraValue, 0);
            base.FirePanoramaImageUpdate(new Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaUpdateEventArgs(img, (ushort)(updateEvent.Status.Code)));
        }

        /// <summary>
        /// A new list is built on every call: the camera's own types first, then the four panorama
        /// types. If the camera already reports one of them, it appears twice, which does not
        /// affect Contains.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.CaptureParameterType> ListSupportedCaptureParameterTypes() {
            var types = new System.Collections.Generic.List<Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.CaptureParameterType>(((Brimeto.Brasatec.Interfaces.Vision.Camera.ICameraFeature)camera.FeatureImage).ListSupportedCaptureParameterTypes());
            types.Add(Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.CaptureParameterType.PanoramaResolution);
            types.Add(Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.CaptureParameterType.PanoramaExposureMode);
            types.Add(Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.CaptureParameterType.PanoramaOverlap);
            types.Add(Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.CaptureParameterType.Frame);
            return types;
        }

        /// <summary>
        /// Rebuilds the full list on each call, so the answer always matches
        /// ListSupportedCaptureParameterTypes.
        /// </summary>
        public override bool IsSupported(Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.CaptureParameterType captureParameterType) {
            return ListSupportedCaptureParameterTypes().Contains(captureParameterType);
        }

        /// <summary>
        /// Rejects unsupported types with ArgumentException, then builds the four panorama types
        /// with defaults that match those used by ReadCaptureParameters. Every other supported type
        /// is delegated to the camera's image feature.
        /// </summary>
        public override Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.ICaptureParameter CreateCaptureParameter(Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.CaptureParameterType type) {
            if (!IsSupported(type)) {
                throw new System.ArgumentException("Unsupported capture parameter type.", "type");
            }

            switch (type) {
                case Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.CaptureParameterType.PanoramaResolution:
                    // The default is the first supported resolution, and the whole sequence is
                    // offered as the allowed choices.
                    return new Brimeto.Brasatec.DriverCommon.Interfaces.Vision.CaptureParameterPanoramaResolution(supportedResolutions.First(), supportedResolutions);
                case Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.CaptureParameterType.PanoramaExposureMode:
                    return new Brimeto.Brasatec.DriverCommon.Interfaces.Vision.CaptureParameterPanoramaExposureMode(Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaExposureMode.Auto, new[] { Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaExposureMode.Auto,  Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaExposureMode.Fixed });
                case Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.CaptureParameterType.PanoramaOverlap:
                    // Uses the same overlap of 10 that ReadCaptureParameters falls back to when no
                    // overlap parameter is given.
                    return new Brimeto.Brasatec.DriverCommon.Interfaces.Vision.CaptureParameterPanoramaOverlap(10);
                case Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.CaptureParameterType.Frame:
                    // Offers all six frame types, with limits of 0 and the instrument's height
                    // offset.
                    var frameParameter =
                        new Brimeto.Brasatec.DriverCommon.Interfaces.Vision.CaptureParameterFrame(new System.Collections.Generic.List<Brimeto.Brasatec.Interfaces.Utilities.Types.FrameType> {
                            Brimeto.Brasatec.Interfaces.Utilities.Types.FrameType.SphericalFull,
                            Brimeto.Brasatec.Interfaces.Utilities.Types.FrameType.Rectangular,
                            Brimeto.Brasatec.Interfaces.Utilities.Types.FrameType.SphericalLimited,
                            Brimeto.Brasatec.Interfaces.Utilities.Types.FrameType.Dome,
                            Brimeto.Brasatec.Interfaces.Utilities.Types.FrameType.Ring,
                            Brimeto.Brasatec.Interfaces.Utilities.Types.FrameType.Polygonal
                        }, 0d, sensor.Instrument.HeightOffset);
                    // The initial frame is set to the same full-sphere frame that
                    // ReadCaptureParameters uses by default, so leaving this parameter unchanged
                    // gives the same plan as omitting it.
                    frameParameter.Frame = new Brimeto.Brasatec.DriverCommon.Interfaces.Utilities.Frame.FrameFull(0d, sensor.Instrument.HeightOffset);
                    return frameParameter;
                default:
                    return ((Brimeto.Brasatec.Interfaces.Vision.Camera.ICameraFeature)camera.FeatureImage).CreateCaptureParameter(type);
            }
        }

        public override void StartPanorama(System.Collections.Generic.IEnumerable<Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.IPanoramicCaptureParameter> captureParameters) {
            // Cleared first so that an error left from an earlier run is not rethrown after this
            // one.
            Exception = null;
            // Materialized once, so the caller's sequence is enumerated only a single time and
            // BeginPanorama can reuse the array.
            Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.IPanoramicCaptureParameter[] panoramicCaptureParameters = captureParameters.ToArray();

            // SingleOrDefault throws InvalidOperationException if more than one white balance
            // parameter is passed. If none is passed, Daylight is used.
            Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.ICaptureParameterWhiteBalance wb = panoramicCaptureParameters.OfType<Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.ICaptureParameterWhiteBalance>().SingleOrDefault();
            whiteBalance = wb != null ? wb.WhiteBalanceType : Brimeto.Brasatec.Interfaces.Vision.Image.WhiteBalanceType.Daylight;

            // If this throws (not connected, already running or a bad parameter), the wait below
            // is never reached and State is not left at Running.
            this.BeginPanorama(panoramicCaptureParameters);

            // Waits in one-second slices, so a missed signal delays the exit by at most a second.
            // There is no overall limit: the call returns only once something moves the state out
            // of Running, such as OnPanoramaError, a disconnect or SetState.
            while (State == Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaState.Running) {
                stateChanged.WaitOne(1000);
            }

            // Checked only after the state has left Running, so any error set during the run is
            // thrown to the caller of StartPanorama.
            if (Exception != null) {
                throw Exception;
            }
        }

        /// <summary>
        /// Reuses the array when one is passed. The connection is checked before the busy check, so
        /// a disconnected sensor reports that first.
        /// </summary>
        private void BeginPanorama(System.Collections.Generic.IEnumerable<Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.IPanoramicCaptureParameter> captureParameters) {
            var panoramicCaptureParameters = captureParameters as Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.IPanoramicCaptureParameter[] ?? captureParameters.ToArray();
            sensor.CheckConnected();
            if (State == Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaState.Running) {
                throw new Brimeto.Brasatec.SensorBusyException("Panorama already running.");
            }

            try {
                FrameKind resolution;
                int overlap;
                Brimeto.Brasatec.Interfaces.Utilities.Frame.IFrame frame;
                FrameOption exposure;
                // Parameters are read before the state becomes Running. A resolution or exposure
                // outside the mapped values throws here, and the catch below returns the state to
                // NotRunning.
                this.ReadCaptureParameters(panoramicCaptureParameters, out overlap, out resolution, out frame, out exposure);

                // Recorded before State becomes Running, so any status report that arrives during
                // the run already sees this run's start time.
                panoramaStartTime = System.DateTime.Now;
                State = Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaState.Running;
                // Takes the polygon path only if the frame both implements IFramePolygonal and
                // reports Polygonal. Otherwise GetFrameBounds is used, and it throws
                // NotSupportedException for a Polygonal type, which the catch then turns back into
                // NotRunning.
                if (frame is Brimeto.Brasatec.Interfaces.Utilities.Frame.IFramePolygonal && frame.FrameType == Brimeto.Brasatec.Interfaces.Utilities.Types.FrameType.Polygonal) {
                    System.Collections.Generic.ICollection<Brimeto.Brasatec.HaVaAngles> vertices = ((Brimeto.Brasatec.Interfaces.Utilities.Frame.IFramePolygonal)frame).VertexList;
                    // Each vertex becomes a (horizontal, vertical) pair in list order. Select is
                    // lazy, so the conversion happens when the instrument enumerates it.
                    System.Collections.Generic.IEnumerable<TwoPointValue> collection =
                        vertices.Select(vertex => new TwoPointValue((Brimeto.Types.TD64)vertex.HorizontalAngle, (Brimeto.Types.TD64)vertex.VerticalAngle));
                    sensor.Instrument.PlanPolygonRotation(collection, resolution, overlap, exposure);
                } else {
                    this.GetFrameBounds(frame, out var start, out var end);

                    sensor.Instrument.PlanRotation(start, end, resolution, overlap, exposure);
                }
            } catch (System.Exception) {
                // Any failure after State was set to Running, including a failed plan, returns the
                // state to NotRunning (which also signals waiters). The bare throw keeps the
                // original exception and stack.
                State = Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaState.NotRunning;
                throw;
            }
        }

        /// <summary>
        /// Maps a frame to a start and an end point as (horizontal, vertical) angles for a bounded
        /// rotation. Full-circle frames run horizontally from 0 to 2π; for example, a Dome with
        /// VerticalAngle 1.2 gives start (0, 0) and end (about 6.283, 1.2). The frame type and its
        /// interface must agree, or NotSupportedException is thrown.
        /// </summary>
        private void GetFrameBounds(Brimeto.Brasatec.Interfaces.Utilities.Frame.IFrame frame, out TwoPointValue start,
            out TwoPointValue end) {
            switch (frame.FrameType) {
                // Rectangular frames pass their corners through unchanged: start is the upper-left
                // corner and end is the lower-right.
                case Brimeto.Brasatec.Interfaces.Utilities.Types.FrameType.Rectangular when frame is Brimeto.Brasatec.Interfaces.Utilities.Frame.IFrameRectangular: {
                    Brimeto.Brasatec.Interfaces.Utilities.Frame.IFrameRectangular rect = (Brimeto.Brasatec.Interfaces.Utilities.Frame.IFrameRectangular)frame;
                    start = ToTwoPointValue(rect.UpperLeftCorner);
                    end = ToTwoPointValue(rect.LowerRightCorner);
                }
                    break;
                case Brimeto.Brasatec.Interfaces.Utilities.Types.FrameType.Ring when frame is Brimeto.Brasatec.Interfaces.Utilities.Frame.IFrameRing: {
                    Brimeto.Brasatec.Interfaces.Utilities.Frame.IFrameRing ring = (Brimeto.Brasatec.Interfaces.Utilities.Frame.IFrameRing)frame;
                    start = new TwoPointValue((Brimeto.Types.TD64)0d, (Brimeto.Types.TD64)ring.StartVerticalAngle);
                    end = new TwoPointValue((Brimeto.Types.TD64)(2 * System.Math.PI), (Brimeto.Types.TD64)ring.StopVerticalAngle);
                }
                    break;
                // Unlike Rectangular, the horizontal angles are swapped. With upper-left (0.5,
                // 0.3) and lower-right (2.0, 1.4), start is (2.0, 0.3) and end is (0.5, 1.4).
                case Brimeto.Brasatec.Interfaces.Utilities.Types.FrameType.SphericalLimited when frame is Brimeto.Brasatec.Interfaces.Utilities.Frame.IFrameRectangular: {
                    Brimeto.Brasatec.Interfaces.Utilities.Frame.IFrameRectangular limited = (Brimeto.Brasatec.Interfaces.Utilities.Frame.IFrameRectangular)frame;
                    start = new TwoPointValue((Brimeto.Types.TD64)limited.LowerRightCorner.HorizontalAngle, (Brimeto.Types.TD64)limited.UpperLeftCorner.VerticalAngle);
                    end = new TwoPointValue((Brimeto.Types.TD64)limited.UpperLeftCorner.HorizontalAngle, (Brimeto.Types.TD64)limited.LowerRightCorner.VerticalAngle);
                }
                    break;
                case Brimeto.Brasatec.Interfaces.Utilities.Types.FrameType.Dome when frame is Brimeto.Brasatec.Interfaces.Utilities.Frame.IFrameDome: {
                    Brimeto.Brasatec.Interfaces.Utilities.Frame.IFrameDome dome = (Brimeto.Brasatec.Interfaces.Utilities.Frame.IFrameDome)frame;
                    start = new TwoPointValue((Brimeto.Types.TD64)0d, (Brimeto.Types.TD64)0d);
                    end = new TwoPointValue((Brimeto.Types.TD64)(2 * System.Math.PI), (Brimeto.Types.TD64)dome.VerticalAngle);
                }
                    break;
                case Brimeto.Brasatec.Interfaces.Utilities.Types.FrameType.SphericalFull when frame is Brimeto.Brasatec.Interfaces.Utilities.Frame.IFrameFull: {
                    Brimeto.Brasatec.Interfaces.Utilities.Frame.IFrameFull fils = (Brimeto.Brasatec.Interfaces.Utilities.Frame.IFrameFull)frame;
                    // The vertical range comes from the frame's own limits, so a default FrameFull
                    // built with 0 and HeightOffset spans those two values.
                    start = new TwoPointValue((Brimeto.Types.TD64)0d, (Brimeto.Types.TD64)fils.VerticalLimitMin);
                    end = new TwoPointValue((Brimeto.Types.TD64)(2 * System.Math.PI), (Brimeto.Types.TD64)fils.VerticalLimitMax);
                }
                    break;
                default:
                    throw new System.NotSupportedException("Frame is not supported");
            }
        }

        public override void StopPanorama() {
            // Cleared before cancelling, so only an error recorded during this stop is considered
            // afterwards.
            Exception = null;
            // Throws before any wait if the sensor is not connected. Otherwise it asks the
            // instrument to shut down whether or not a run is active.
            this.CancelPanorama();
            // Uses the same wait as StartPanorama. If no run is Running, it returns at once.
            while (State == Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaState.Running) {
                bool cancelSuccesfull = stateChanged.WaitOne(1000);
            }

            // Only an exception of exactly Brimeto.Brasatec.OperationCanceledException is
            // swallowed as the expected result of cancelling. Subclasses and all other errors are
            // rethrown.
            if (Exception != null && Exception.GetType() != typeof(Brimeto.Brasatec.OperationCanceledException)) {
                throw Exception;
            }
        }

        private void CancelPanorama() {
            sensor.CheckConnected();
            sensor.Instrument.Shutdown();
        }

        /// <summary>
        /// Runs the same connection, busy and parameter checks as BeginPanorama but never changes
        /// State. Its errors therefore need no cleanup. The exposure that is read is not passed to
        /// either estimate call.
        /// </summary>
        public override Brimeto.Brasatec.Interfaces.Vision.Panorama.IPanoramaEstimate EstimatePanorama(System.Collections.Generic.IEnumerable<Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.IPanoramicCaptureParameter> captureParameters) {
            Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.IPanoramicCaptureParameter[] captureParameters1 = captureParameters as Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.IPanoramicCaptureParameter[] ?? captureParameters.ToArray();
            sensor.CheckConnected();
            if (State == Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaState.Running) {
                throw new Brimeto.Brasatec.SensorBusyException("Panorama already running.");
            }

            this.ReadCaptureParameters(captureParameters1, out int overlap, out FrameKind resolution, out Brimeto.Brasatec.Interfaces.Utilities.Frame.IFrame frame, out FrameOption exposure);
            // Uses the same polygon test and vertex conversion as BeginPanorama. Non-polygon
            // frames go through GetFrameBounds, so unsupported frames throw NotSupportedException
            // here too.
            if (frame.FrameType == Brimeto.Brasatec.Interfaces.Utilities.Types.FrameType.Polygonal && frame is Brimeto.Brasatec.Interfaces.Utilities.Frame.IFramePolygonal) {
                System.Collections.Generic.ICollection<Brimeto.Brasatec.HaVaAngles> collection = ((Brimeto.Brasatec.Interfaces.Utilities.Frame.IFramePolygonal)frame).VertexList;
                System.Collections.Generic.IEnumerable<TwoPointValue> collection2 = collection.Select(vertex => new TwoPointValue((Brimeto.Types.TD64)vertex.HorizontalAngle, (Brimeto.Types.TD64)vertex.VerticalAngle));
                return sensor.Instrument.EstimatePolygonPanorama(collection2, resolution, overlap);
            } else {
                this.GetFrameBounds(frame, out var start, out var end);

                return sensor.Instrument.EstimatePanorama(start, end, resolution, overlap);
            }
        }

        /// <summary>
        /// Lets other driver code set the state directly. Any value other than Running ends the
        /// waits in StartPanorama and StopPanorama.
        /// </summary>
        internal void SetState(Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaState state) {
            State = state;
        }

        /// <summary>
        /// Every parameter kind is optional, and each missing one falls back to a default. Passing
        /// two parameters of the same kind makes SingleOrDefault throw InvalidOperationException.
        /// Unmapped resolution or exposure values throw ArgumentOutOfRangeException from the
        /// converters.
        /// </summary>
        private void ReadCaptureParameters(Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.IPanoramicCaptureParameter[] parameters, out int overlap, out FrameKind resolution,
            out Brimeto.Brasatec.Interfaces.Utilities.Frame.IFrame frame, out FrameOption exposure) {
            if (parameters == null) {
                throw new System.ArgumentNullException("panoramicCaptureParameters");
            }

            // The default overlap of 10 matches the value offered by CreateCaptureParameter.
            overlap = 10;
            Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.ICaptureParameterPanoramaOverlap overlapCaptureParm =
                parameters.OfType<Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.ICaptureParameterPanoramaOverlap>().SingleOrDefault();
            if (overlapCaptureParm != null) {
                overlap = overlapCaptureParm.Overlap;
            }

            // The default is FrameKind.a if any supported resolution maps to it, and otherwise the
            // mapping of the first supported resolution. For example, supported [Medium, High]
            // gives FrameKind.b. The Any check converts each entry, so an unmapped entry throws
            // even if it would not be chosen.
            resolution = supportedResolutions.Any(item => PanoramaCamera.ToFrameKind(item) == FrameKind.a) ? FrameKind.a : PanoramaCamera.ToFrameKind(supportedResolutions.FirstOrDefault());
            Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.ICaptureParameterPanoramaResolution resolutionCaptureParm =
                parameters.OfType<Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.ICaptureParameterPanoramaResolution>().SingleOrDefault();
            if (resolutionCaptureParm != null) {
                resolution = PanoramaCamera.ToFrameKind(resolutionCaptureParm.Resolution);
            }

            // The default is a full sphere with vertical limits of 0 and the instrument's height
            // offset, the same frame that CreateCaptureParameter offers.
            frame = new Brimeto.Brasatec.DriverCommon.Interfaces.Utilities.Frame.FrameFull(0d, sensor.Instrument.HeightOffset);
            Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.ICaptureParameterFrame frameCaptureParm = parameters.OfType<Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.ICaptureParameterFrame>().SingleOrDefault();
            if (frameCaptureParm != null) {
                frame = frameCaptureParm.Frame;
            }

            // The default is Auto, which ToFrameOption maps to FrameOption.a.
            exposure = PanoramaCamera.ToFrameOption(Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaExposureMode.Auto);
            Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.ICaptureParameterPanoramaExposureMode expCaptureParm =
                parameters.OfType<Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.ICaptureParameterPanoramaExposureMode>().SingleOrDefault();
            if (expCaptureParm != null) {
                exposure = PanoramaCamera.ToFrameOption(expCaptureParm.ExposureMode);
            }
        }

        /// <summary>
        /// Maps Low to FrameKind.a, Medium to FrameKind.b and High to FrameKind.c. Any other value
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private static FrameKind ToFrameKind(Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaResolution resolution) {
            switch (resolution) {
                case Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaResolution.Low:
                    return FrameKind.a;
                case Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaResolution.Medium:
                    return FrameKind.b;
                case Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaResolution.High:
                    return FrameKind.c;
                default:
                    throw new System.ArgumentOutOfRangeException("resolution");
            }
        }

        /// <summary>
        /// Puts the horizontal angle first and the vertical angle second, the same order the
        /// polygon vertices use.
        /// </summary>
        private static TwoPointValue ToTwoPointValue(Brimeto.Brasatec.HaVaAngles angles) {
            return new TwoPointValue((Brimeto.Types.TD64)angles.HorizontalAngle, (Brimeto.Types.TD64)angles.VerticalAngle);
        }

        /// <summary>
        /// Maps Auto to FrameOption.a and Fixed to FrameOption.b. Any other mode throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static FrameOption ToFrameOption(Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaExposureMode exposureMode) {
            switch (exposureMode) {
                case Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaExposureMode.Auto:
                    return FrameOption.a;
                case Brimeto.Brasatec.Interfaces.Vision.Panorama.PanoramaExposureMode.Fixed:
                    return FrameOption.b;
                default:
                    throw new System.ArgumentOutOfRangeException("exposureMode");
            }
        }
    }
}
