/*
 * Still image capture feature: it captures with default or supplied parameters, either
 * synchronously or through BeginCaptureImage, with EndCaptureImage returning the ICapture.
 */
using System;
using System.Collections.Generic;

using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
	public interface ICameraFeatureImage : ICameraFeature
	{
		ICapture CaptureImage();
		/// <summary>
		/// Takes only image capture parameters, a narrower type than the general ICaptureParameter
		/// that ICameraFeature creates.
		/// </summary>
		ICapture CaptureImage(IEnumerable<IImageCaptureParameter> captureParameters);
		
		IAsyncResult BeginCaptureImage(AsyncCallback callback, Object state);
		IAsyncResult BeginCaptureImage(IEnumerable<IImageCaptureParameter> captureParameters, AsyncCallback callback, Object state);

		ICapture EndCaptureImage(IAsyncResult asyncResult);
	}
}
