namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// Connection parameter of a link over USB.
    /// </summary>
    public interface IConnectionParameterUSBSettings : IConnectionParameter
    {
        /// <summary>
        /// Gets or sets the USB vendor ID of the device.
        /// </summary>
        int VendorId { get; set; }

        /// <summary>
        /// Gets or sets the USB product ID of the device.
        /// </summary>
        int ProductId { get; set; }

        /// <summary>
        /// Gets or sets the communicator that carries the bytes over an application-side link, or null.
        /// </summary>
        ICommunicator Communicator { get; set; }
    }
}
