using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// The capture parameter for the white balance.
    /// </summary>
    public interface ICaptureParameterWhiteBalance : IImageCaptureParameter, IVideoCaptureParameter, IPanoramicCaptureParameter
    {
        /// <summary>
        /// Gets the supported white balance types.
        /// </summary>
        IEnumerable<WhiteBalanceType> ListSupportedWhiteBalanceTypes();

        /// <summary>
        /// Checks if a white balance type is supported.
        /// </summary>
        bool IsSupported(WhiteBalanceType whiteBalanceType);

        /// <summary>
        /// Gets or sets the white balance type.
        /// </summary>
        WhiteBalanceType WhiteBalanceType { get; set; }
    }
}
