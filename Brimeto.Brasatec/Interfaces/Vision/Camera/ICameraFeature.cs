/*
 * Base for camera features: each one reports its own key and builds capture parameters for the
 * parameter types it supports.
 */
using System.Collections.Generic;

using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
	public interface ICameraFeature
	{
		CameraFeatureType FeatureType { get; }

		bool IsSupported(CaptureParameterType captureParameterType);

		ICaptureParameter CreateCaptureParameter(CaptureParameterType type);

		IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();
	}
}
