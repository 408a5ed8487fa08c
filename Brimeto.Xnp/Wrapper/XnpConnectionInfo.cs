/*
 * A mutable pair of a connection state and a message for the user. The parameterless constructor
 * gives NotDefined with an empty message. Both properties can be reassigned freely after
 * construction.
 */
namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// Information about XnpConnection
    /// </summary>
    internal class XnpConnectionInfo
    {
        public XnpConnectionInfo()
        {
            ConnectionState = XnpConnectionState.NotDefined;
            Message = "";
        }

        /// <summary>
        /// Message is not set here, so it stays null, unlike the empty string from the
        /// parameterless constructor.
        /// </summary>
        public XnpConnectionInfo(XnpConnectionState state)
        {
            ConnectionState = state;
        }

        public XnpConnectionInfo(XnpConnectionState state, string message)
        {
            ConnectionState = state;
            Message  =  message;
        }

        private XnpConnectionState _connectionState;
        /// <summary>
        /// Connection state
        /// </summary>
        public XnpConnectionState ConnectionState
        {
            get { return _connectionState; }
            // A public setter lets any holder of the object change the state after construction.
            set { _connectionState = value; }
        }

        private string _message;
        /// <summary>
        /// Message to be sent to User
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

    }
}
