using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon.Core.Windows;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;

namespace App.Variables
{
    /// <summary>
    /// The cameras of the instrument, one for each camera capability it reports and the bundle
    /// camera (Default, the instrument's BundleCam), and the routing of the instrument's camera
    /// events to their features.
    /// </summary>
    internal class CameraInterface : IBrasatecVision
    {
        /// <summary>
        /// Order is Overview, Tele, Panorama, Plummet, then Default. ListAvailableCameras and Find
        /// follow this order.
        /// </summary>
        private readonly List<InstrumentCamera> cameras = new List<InstrumentCamera>();
        private readonly DecoderH264 decoder = new DecoderH264();

        public CameraInterface(XnpCameraSensor sensor)
        {
            // A camera is added only when the instrument reports the matching feature. Default is
            // always added.
            AddCamera(sensor, InstrumentFeature.OverviewCamera, CameraInformation.Overview);
            AddCamera(sensor, InstrumentFeature.TelescopeCamera, CameraInformation.Tele);
            AddCamera(sensor, InstrumentFeature.PanoramaCamera, CameraInformation.Panorama);
            AddCamera(sensor, InstrumentFeature.SecondCamera, CameraInformation.Plummet);
            cameras.Add(new InstrumentCamera(sensor, CameraInformation.Default));
        }

        public InterfaceType InterfaceType
        {
            get { return InterfaceTypeVision.Vision; }
        }

        public IEnumerable<CameraInformation> ListAvailableCameras()
        {
            // ToList returns a snapshot, so callers cannot change the camera list.
            return cameras.Select(camera => camera.CameraInfo).ToList();
        }

        public bool HasCamera(CameraInformation cameraInformation)
        {
            return Find(cameraInformation) != null;
        }

        public ICamera GetCamera(CameraInformation cameraId)
        {
            // Returns null for a camera the instrument does not have.
            return Find(cameraId);
        }

        public Stream DecodeH264Frame(byte[] h264buffer, int width, int height)
        {
            // One decoder is shared by all cameras.
            return decoder.PushData(h264buffer, width, height);
        }

        internal void SetPanoramaState(CameraInformation cameraInformation, PanoramaState state)
        {
            InstrumentCamera camera = Find(cameraInformation);
            // An unknown camera, or one without a panorama, is ignored silently.
            if (camera != null && camera.Panorama != null)
            {
                camera.Panorama.SetState(state);
            }
        }

        internal void LoadCalibration(CameraInformation cameraInformation)
        {
            InstrumentCamera camera = Find(cameraInformation);
            if (camera != null)
            {
                camera.LoadCalibration();
            }
        }

        /// <summary>
        /// Once connected, every camera reads its calibration from the instrument.
        /// </summary>
        internal void TriggerReady()
        {
            foreach (InstrumentCamera camera in cameras)
            {
                camera.LoadCalibration();
            }
        }

        /// <summary>
        /// A focus movement has ended.
        /// </summary>
        internal void TriggerFrameProvided()
        {
            foreach (InstrumentCamera camera in cameras.Where(camera => camera.Focus != null))
            {
                // Every camera that has a focus is set to Ready, not just one.
                camera.Focus.SetFocusState(Brimeto.Brasatec.Interfaces.Vision.Focus.FocusState.Ready);
            }
        }

        internal void TriggerFrameWasRequested(CameraInformation cameraInformation, byte[] data, ComplexRecord frameSource)
        {
            InstrumentCamera camera = Find(cameraInformation);
            if (camera != null)
            {
                // Video is dereferenced without a check, so every camera found here must have one.
                camera.Video.ProvideFrame(data);
            }
        }

        /// <summary>
        /// Ends the running panorama, with the error or, for null, as completed.
        /// </summary>
        internal void TriggerExceptionOccurred(BrasatecException exception)
        {
            // RunningPanoramas returns a list built before the loop. A handler that changes a
            // panorama's state therefore does not disturb the iteration.
            foreach (PanoramaCamera panorama in RunningPanoramas())
            {
                panorama.OnPanoramaError(exception);
            }
        }

        internal void TriggerPanoramaUpdate(PanoramaUpdateEvent updateEvent)
        {
            foreach (PanoramaCamera panorama in RunningPanoramas())
            {
                panorama.ReportEstimate(updateEvent);
            }
        }

        internal void TriggerPanoramaFileReceived(PanoramaUpdateEvent updateEvent, Stream imageStream)
        {
            foreach (InstrumentCamera camera in cameras.Where(camera => camera.Panorama != null && camera.Panorama.State == PanoramaState.Running))
            {
                // The same imageStream goes to every running panorama.
                camera.Panorama.CapturePanoramaImage(imageStream, camera.Properties, updateEvent);
            }
        }

        /// <summary>
        /// An image of the panorama read again after the link returned.
        /// </summary>
        internal void HandleFileRecord(PanoramaUpdateEvent updateEvent, Stream imageStream)
        {
            // A re-read image takes the same path as a freshly received file.
            TriggerPanoramaFileReceived(updateEvent, imageStream);
        }

        private IEnumerable<PanoramaCamera> RunningPanoramas()
        {
            return cameras.Select(camera => camera.Panorama).Where(panorama => panorama != null && panorama.State == PanoramaState.Running).ToList();
        }

        private InstrumentCamera Find(CameraInformation cameraInformation)
        {
            // Matching uses the == of CameraInformation, and the first match in list order wins.
            return cameras.FirstOrDefault(camera => camera.CameraInfo == cameraInformation);
        }

        private void AddCamera(XnpCameraSensor sensor, InstrumentFeature feature, CameraInformation cameraInformation)
        {
            if (sensor.Instrument.Supports(feature))
            {
                cameras.Add(new InstrumentCamera(sensor, cameraInformation));
            }
        }
    }
}
