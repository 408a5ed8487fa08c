/*
 * Adds single-image capture to the generic feature adapter, keeping the proxy a second time under
 * its image-specific interface. Both synchronous CaptureImage overloads call the proxy and pass
 * its result through WrapCapture. The Begin/End pairs run those same overloads through
 * AsyncHelper.
 */
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using System;
using System.Collections.Generic;

namespace ImagingProperties
{
	internal class ImageCameraFeature : CameraFeatureAdapter, ICameraFeatureImage
	{
		private readonly ICameraFeatureImageProxy m_proxyObject;

		public ImageCameraFeature(ICameraFeatureImageProxy featureProxy)
			: base(CameraFeatureType.Image, featureProxy)
		{
			// properties
			m_proxyObject = featureProxy;
		}

		public ICapture CaptureImage()
		{
			return WrapCapture(m_proxyObject.captureImage());
		}

		public ICapture CaptureImage(IEnumerable<IImageCaptureParameter> captureParameters)
		{
			// The caller's parameters are turned into a proxy vector before the proxy call.
			ICaptureParameterVector proxyVector = CameraAdapter.ToCaptureParameterVector(captureParameters);
			return WrapCapture(m_proxyObject.captureImage(proxyVector));
		}

		/// <summary>
		/// Gives null when the proxy capture is not of image type. Otherwise the ImageCapture is
		/// built on the result of clone(), not on the proxy passed in. PanoramaCameraFeature's
		/// image listener also uses this.
		/// </summary>
		internal static ICapture WrapCapture(ICaptureProxy captureProxy)
		{
			if (captureProxy.getCaptureType() == CaptureTypeProxy.CT_Image)
			{
				return new ImageCapture(captureProxy.clone());
			}

			return null;
		}

		public System.IAsyncResult BeginCaptureImage(AsyncCallback callback, object state)
		{
			return AsyncHelper.BeginMethod<ICapture>(CaptureImage, callback, state);
		}

		public System.IAsyncResult BeginCaptureImage(IEnumerable<IImageCaptureParameter> captureParameters, AsyncCallback callback, object state)
		{
			// The lambda defers the call, so captureParameters reaches CaptureImage only when
			// AsyncHelper runs it, not at the time Begin is called.
			return AsyncHelper.BeginMethod<ICapture>(() => CaptureImage(captureParameters), callback, state);
		}

		public ICapture EndCaptureImage(System.IAsyncResult asyncResult)
		{
			return AsyncHelper.EndMethod<ICapture>(asyncResult);
		}

	}
}
