/*
 * Proxy-side enums for cameras, video streaming, focus, capture parameters and image formats; the
 * driver proxy's mapping tables translate several of them to and from the public enums.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
	public enum CameraInformationProxy
	{
		CI_Default,
		CI_Tele,
		CI_Measure,
		CI_Overview,
		CI_Panorama,
		CI_Plummet
	}

	public enum CameraFeatureTypeProxy
	{
		CFT_Image,
		CFT_Panorama,
		CFT_Video,
		CFT_Focus
	}

	/// <summary>
	/// Each value equals the frames per second in its name, for example FR_Fps15 is 15.
	/// </summary>
	public enum FrameRateProxy
	{
		FR_Fps05 = 5,
		FR_Fps10 = 10,
		FR_Fps15 = 15,
		FR_Fps20 = 20,
		FR_Fps25 = 25
	}

	public enum EncodingProxy
	{
		E_None,
		E_H264
	}

	public enum FlipTypeProxy
	{
		FT_NotFlipped,
		FT_HorizontalAndVertical
	}

	public enum ExposureTypeProxy
	{
		ET_Automatic,
		ET_Manual
	}

	public enum FocusTypeProxy
	{
		FT_Automatic,
		FT_Distance
	}

	public enum FocusStateProxy
	{
		FS_Idle,
		FS_Focusing
	}

	public enum FrameDecoderTypeProxy
	{
		FDT_UNKNOWN,
		FDT_H264,
		FDT_JPEG
	}

	public enum CaptureParameterTypeProxy
	{
		CPT_Focus,
		CPT_WhiteBalance,
		CPT_Brightness,
		CPT_Sharpness,
		CPT_VideoDigitalZoom,
		CPT_OpticalZoom,
		CPT_ImageFormat,
		CPT_Frame,
		CPT_ImageResolution,
		CPT_VideoResolution,
		CPT_FrameRateMaximum,
		CPT_VideoStreamMode,
		CPT_VideoQuality,
		CPT_PanoramaOverlap,
		CPT_PanoramaFilePath,
		CPT_Panoramic
	}

	/// <summary>
	/// Declaration order sets the values, so IFT_RgbaPixels32NoHeader is 2 and IFT_Raw is 4; the
	/// mapping tables pair formats by member, not by number.
	/// </summary>
	public enum ImageFormatTypeProxy
	{
		IFT_Jpeg,
		IFT_Bmp,
		IFT_RgbaPixels32NoHeader,
		IFT_RGB_Tiff,
		IFT_Raw,
		IFT_H264
	}

	/// <summary>
	/// A single member, matching the single entry in ImageCapture's CaptureTypeMap.
	/// </summary>
	public enum CaptureTypeProxy
	{
		CT_Image
	}

}
