using System.Collections.Generic;
using System.IO;

using Brimeto.Brasatec.Interfaces.Vision.Camera;

namespace Brimeto.Brasatec.Interfaces.Vision
{
	/// <summary>
	/// Entry point for camera access: list the cameras, check one, then fetch it.
	/// </summary>
	public interface IBrasatecVision : IBrasatecInterface
	{
		IEnumerable<CameraInformation> ListAvailableCameras();

		/// <summary>
		/// Check this before GetCamera so a camera absent on this instrument is never requested.
		/// </summary>
		bool HasCamera(CameraInformation cameraInformation);

		/// <summary>
		/// The argument is the same enum that ListAvailableCameras yields and HasCamera accepts.
		/// </summary>
		ICamera GetCamera(CameraInformation cameraId);

		/// <summary>
		/// Decodes a h264 byte buffer and stores the images.
		/// </summary>
		/// <param name="h264buffer">The H264 encoded buffer.</param>
		/// <param name="width">The width.</param>
		/// <param name="height">The height.</param>
		/// <returns>System.IO.Stream instance where the images are written.</returns>
		Stream DecodeH264Frame(byte[] h264buffer, int width, int height);
	}
}
