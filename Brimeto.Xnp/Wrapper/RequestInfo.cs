/*
 * Holds the outcome of a request: its status, an optional generic error and a one-byte command
 * handle. The shorter constructors chain to the three-argument one and fill in a null error and
 * handle 0. IsOk compares only the status, and ToString puts the handle first, then the status and
 * any error details.
 */
using Brimeto.Core.XnpProtocol;

namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// Request Info wrapper
    /// </summary>
    internal class RequestInfo : IRequestInfo
    {
        private RequestStatus _status;
        public RequestStatus Status
        {
            get { return _status; }
            protected set { _status = value; }
        }

        private GenericError _errorInfo;
        public GenericError ErrorInfo
        {
            get { return _errorInfo; }
            protected set { _errorInfo = value; }
        }

        private byte _commandHandle;
        public byte CommandHandle
        {
            get { return this._commandHandle; }
            // Unlike Status and ErrorInfo, the setter is public, so the handle can be reassigned
            // after construction.
            set { _commandHandle = value; }
        }

        public bool IsOk
        {
            get { return Status == RequestStatus.Ok; }
        }

        /// <summary>
        /// With no arguments the status is default(RequestStatus), there is no error and the handle
        /// is 0.
        /// </summary>
        public RequestInfo() : this(default(RequestStatus), null, 0) { }
        /// <summary>
        /// The header's CommandHandle is cast to byte; in the default unchecked context a value
        /// above 255 keeps only its low 8 bits, so 300 becomes 44.
        /// </summary>
        public RequestInfo(FiHeader fiHeader) : this(fiHeader.RequestStatus, null, (byte)fiHeader.CommandHandle) { }
        public RequestInfo(RequestStatus requestStatus) : this(requestStatus, null, 0) { }
        public RequestInfo(RequestStatus requestStatus, GenericError errorInfo) : this(requestStatus, errorInfo, 0) { }

        public RequestInfo(RequestStatus status, GenericError errorInfo, byte commandHandle)
        {
            this.Status = status; this.ErrorInfo = errorInfo; this.CommandHandle = commandHandle;
        }

          public override string ToString()
        {
            if (this.ErrorInfo != null)
            {
                // The error code is printed in its default form here, not cast to a number as
                // ErrorEvent does, giving for example "[7] [<status>, <code>, <text>]".
                return string.Format("[{0}] [{1}, {2}, {3}]", this.CommandHandle, this.Status, this.ErrorInfo.ErrorCode, this.ErrorInfo.ErrorString);
            }
            else
            {
                return string.Format("[{0}] [{1}]", this.CommandHandle, this.Status);
            }
        }
    }    
}
