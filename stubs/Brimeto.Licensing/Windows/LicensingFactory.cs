// Stand-in for Brimeto.Licensing.Windows.LicensingFactory, which creates the vendor's licensing
// client on Windows. The client it gives always refuses (see ../Licensing.cs).
namespace Brimeto.Licensing.Windows
{
    /// <summary>
    /// Creates the licensing client.
    /// </summary>
    public static class LicensingFactory
    {
        /// <summary>
        /// Creates a client of the version 1 licensing.
        /// </summary>
        public static V1Licensing CreateV1Licensing()
        {
            return new V1Licensing();
        }
    }
}
