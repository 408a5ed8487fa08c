namespace Brimeto.Brasatec.DriverCommon
{
    /// <summary>
    /// Constants shared by the driver base classes.
    /// </summary>
    internal static class BrasatecCommonConstants
    {
        /// <summary>
        /// Folder of the sensor log files. <see cref="Logger"/> writes only when this folder
        /// exists, so creating it turns sensor logging on.
        /// </summary>
        internal const string LogFolderPath = @"C:\ProgramData\Brimeto\Brasatec\Logs";
    }
}
