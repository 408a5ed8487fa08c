using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;

namespace App.Variables
{
    /// <summary>
    /// Tests on running tasks and cameras that SallnicusTotalStation uses to align its adapters
    /// with the instrument state.
    /// </summary>
    internal class CameraFilters
    {
        /// <summary>
        /// The class keeps no state, so this one shared instance serves every caller.
        /// </summary>
        internal static readonly CameraFilters Instance = new CameraFilters();

        /// <summary>
        /// Each MatchesKind test compares only Kind against a single CameraStateKind value, so a
        /// task passes at most one of them.
        /// </summary>
        internal bool MatchesKindA(KindByteRecord task) { return task.Kind == CameraStateKind.A; }

        internal bool MatchesKindB(KindByteRecord task) { return task.Kind == CameraStateKind.B; }

        internal bool MatchesKindC(KindByteRecord task) { return task.Kind == CameraStateKind.C; }

        internal bool MatchesKindD(KindByteRecord task) { return task.Kind == CameraStateKind.D; }

        internal bool MatchesKindE(KindByteRecord task) { return task.Kind == CameraStateKind.E; }

        internal bool MatchesKindF(KindByteRecord task) { return task.Kind == CameraStateKind.F; }

        internal bool MatchesKindG(KindByteRecord task) { return task.Kind == CameraStateKind.G; }

        internal bool MatchesKindH(KindByteRecord task) { return task.Kind == CameraStateKind.H; }

        internal bool MatchesKindI(KindByteRecord task) { return task.Kind == CameraStateKind.I; }

        internal bool MatchesKindJ(KindByteRecord task) { return task.Kind == CameraStateKind.J; }

        internal bool MatchesKindK(KindByteRecord task) { return task.Kind == CameraStateKind.K; }

        /// <summary>
        /// A null camera counts as having no panoramic feature instead of throwing.
        /// </summary>
        internal bool HasPanoramicFeature(ICamera camera) { return camera != null && camera.HasFeature(CameraFeatureType.Panoramic); }

        /// <summary>
        /// There is no null check here, so the camera must not be null. The cast throws when
        /// GetFeature returns an object that is not an ICameraFeaturePanorama.
        /// </summary>
        internal ICameraFeaturePanorama GetPanoramicFeature(ICamera camera) { return (ICameraFeaturePanorama)camera.GetFeature(CameraFeatureType.Panoramic); }

        /// <summary>
        /// A panorama counts as ready while it runs in step with the instrument.
        /// </summary>
        internal bool IsPanoramaReady(ICameraFeaturePanorama panorama) { return panorama.State == PanoramaState.Running; }
    }

    /// <summary>
    /// The camera interface SynchronizeState aligns, with its camera lookups.
    /// </summary>
    internal class CameraScanContext
    {
        /// <summary>
        /// Must be set before either lookup runs, because both dereference it.
        /// </summary>
        internal CameraInterface cameraProvider;

        internal ICamera GetCameraByInfo(CameraInformation cameraInformation) { return cameraProvider.GetCamera(cameraInformation); }

        /// <summary>
        /// An unknown camera gives null from CameraInterface.GetCamera, so the answer here is false
        /// rather than an exception.
        /// </summary>
        internal bool HasPanoramicCamera(CameraInformation cameraInformation) { return CameraFilters.Instance.HasPanoramicFeature(GetCameraByInfo(cameraInformation)); }
    }
}
