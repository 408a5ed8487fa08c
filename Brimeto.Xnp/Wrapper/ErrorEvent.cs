/*
 * Represents an XNP event that reports an outcome: it holds an FI header and an optional generic
 * error. The three constructors all chain to the two-argument one, so a missing error stays null.
 * IsOk is derived only from the header's request status. The instance reports itself as a
 * non-internal function of the Event message type.
 */
using Brimeto.Xnp.Wrapper;
using Brimeto.Core.Serializers;
using Brimeto.Types.Devices;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;

namespace Brimeto.Xnp.Wrapper
{
    internal class ErrorEvent : DeviceFuncBase, IEventData
    {
        private FiHeader fiHeader;
        private GenericError errorInfo;
        public FiHeader EventFiHeader
        {
            get { return fiHeader; }
            protected set { fiHeader = value; }
        }

        public GenericError ErrorInfo
        {
            get { return errorInfo; }
            protected set { errorInfo = value; }
        }

        public bool IsOk
        {
            get
            {
                // Only RequestStatus.Ok counts as success; every other status makes IsOk false.
                return EventFiHeader.RequestStatus == RequestStatus.Ok;
            }
        }

        public ErrorEvent()
            : this(null, null)
        {
        }

        public ErrorEvent(FiHeader fiHeader)
            : this(fiHeader, null)
        {
        }

        /// <summary>
        /// The header and error are stored as given, and errorInfo may be null; ToString checks for
        /// that case.
        /// </summary>
        public ErrorEvent(FiHeader fiHeader, GenericError errorInfo)
        {
            this.EventFiHeader = fiHeader;
            this.ErrorInfo = errorInfo;
        }

        #region IFunctionBase Members

        public override bool IsInternal
        {
            get { return false; }
        }

        public override CalrivoFIMessageType MessageType
        {
            get { return CalrivoFIMessageType.Event; }
        }

        #endregion
        public override string ToString()
        {
            if (this.ErrorInfo != null)
            {
                // The error code is cast to byte so that it prints as a number; a code whose value
                // is 5 gives "[<status>, 5] <error string>".
                return string.Format("[{0}, {1}] {2}", this.EventFiHeader.RequestStatus, (byte)this.ErrorInfo.ErrorCode, this.ErrorInfo.ErrorString);
            }
            return string.Format("[{0}] No additional info.", this.EventFiHeader.RequestStatus);
        }        
    }
}
