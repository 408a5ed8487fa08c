namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
    /// <summary>
    /// Specifies the white balance for the camera.
    /// <seealso cref="Brimeto.Brasatec.Interfaces.Vision.WhiteBalance"/>
    /// </summary>
    public enum WhiteBalanceTypeProxy
    {
        /// <summary> automatic selection of white balance </summary>
        WBT_Automatic,
        /// <summary> optimized for daylight, between 5200 and 6500ºK </summary>
        WBT_Daylight,
        /// <summary> optimized for tungsten lamp, around 3000ºK </summary> 
        WBT_LightBulb,
        /// <summary> optimized for typical lab lighting, around 4200ºK </summary> 
        WBT_Neon,
        /// <summary> optimized for overcast skies, around 6000ºK </summary> 
        WBT_Cloudy,
        /// <summary> automatic selection between <see cref="WhiteBalanceTypeProxy.WBT_Daylight"/> and <see cref="WhiteBalanceTypeProxy.WBT_LightBulb"/> </summary> 
        WBT_AutomaticSimple,
        /// <summary> optimized for fluorescent lighting </summary>
        WBT_Fluorescent
    }
}
