/*
 * Holds a vendor id, product id and communicator for a USB connection. The setters store values as
 * given with no checks, and every member except Type is virtual, so derived settings can change
 * how these values are stored.
 */
namespace Brimeto.Brasatec.DriverCommon.Connection
{
    using Brimeto.Brasatec.Connection;

    /// <summary>
    ///     A connection parameter class for communication over USB with an external device connected via USB.
    /// </summary>
    public class ConnectionParameterUSBSettings : IConnectionParameterUSBSettings
    {
        private int vendorId;
        private int productId;
        private ICommunicator communicator;

        /// <inheritdoc/>
        public virtual int VendorId
        {
            get
            {
                return this.vendorId;
            }

            set
            {
                this.vendorId = value;
            }
        }

        /// <inheritdoc/>
        public virtual int ProductId
        {
            get
            {
                return this.productId;
            }

            set
            {
                this.productId = value;
            }
        }

        /// <inheritdoc/>
        public virtual ICommunicator Communicator
        {
            get
            {
                return this.communicator;
            }

            set
            {
                this.communicator = value;
            }
        }

        /// <inheritdoc/>
        public ConnectionParameterType Type
        {
            get
            {
                // Fixed tag for this kind; unlike in the IP settings it is not virtual, so a
                // subclass cannot override it.
                return ConnectionParameterType.USB;
            }
        }
    }
}
