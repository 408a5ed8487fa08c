/*
 * The camera contract: properties and features are looked up by key, and each Get call has a Has
 * check beside it.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
	public interface ICamera
	{
		CameraInformation CameraInfo { get; }

		bool HasProperty(ImagingPropertyType type);

		IImagingProperty GetProperty(ImagingPropertyType type);

		/// <summary>
		/// The key's type argument fixes the return type, so callers need no cast, and the
		/// constraint requires that type to be a class.
		/// </summary>
		TImagingProperty GetProperty<TImagingProperty>(ImagingPropertyType<TImagingProperty> type)
			where TImagingProperty : class, IImagingProperty;

		bool HasFeature(CameraFeatureType type);

		ICameraFeature GetFeature(CameraFeatureType type);

		TCameraFeature GetFeature<TCameraFeature>(CameraFeatureType<TCameraFeature> type)
			where TCameraFeature : class, ICameraFeature;
	}
}
