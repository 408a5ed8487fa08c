/*
 * Formats protocol headers and request results as text, and maps a header to the registered device
 * function for its message. The lookup picks one of four function tables by message type and keys
 * it by interface id and message id. GetDeviceFuncBase builds on that lookup to create a new
 * instance. The error helpers turn a status and error pair into the enum name of its error code.
 * Dump falls back to the full error text only for requests that are not ok.
 */
namespace Brimeto.Xnp.Wrapper.Helpers
{
    using System;
    using Brimeto.Core.Error;
    using Brimeto.Core.XnpProtocol;
    using Brimeto.Types.Devices;
    using Brimeto.Xnp.Wrapper.Reflection;
    using Brimeto.Xnp.XnpClient.Interop;
    using ClientSwErrorCode = Brimeto.Core.Error.ClientSwErrorCode;
    using CriticalExceptionErrorCode = Brimeto.Core.Error.CriticalExceptionErrorCode;
    using ProtocolErrorCode = Brimeto.Core.Error.ProtocolErrorCode;
    using RuntimeErrorCode = Brimeto.Core.Error.RuntimeErrorCode;

    internal static class XnpExtensions
    {
        public static string Dump(this FiHeader fiHead)
        {
            return string.Format(
                "Status: {0}, Type: {1}, hdl: {2}, ifId: {3}, msgId: {4}, TimeOut: {5}, Off: {6}",
                fiHead.RequestStatus,
                fiHead.MessageType,
                fiHead.CommandHandle,
                fiHead.InterfaceId,
                fiHead.MessageId,
                fiHead.Timeout,
                fiHead.DataOffset);
        }

        /// <summary>
        /// Returns a new instance of the registered function's runtime type, not the instance held
        /// in the table, or null when no function matches. Activator.CreateInstance needs that type
        /// to have a parameterless constructor.
        /// </summary>
        public static DeviceFuncBase GetDeviceFuncBase(this FiHeader fiHeader)
        {
            DeviceFuncBase deviceFuncBase = null;

            Type type = fiHeader.GetDeviceFuncBaseType();
            if (type != null)
            {
                deviceFuncBase = (DeviceFuncBase)Activator.CreateInstance(type);
            }

            return deviceFuncBase;
        }

        public static Type GetDeviceFuncBaseType(this FiHeader fiHeader)
        {
            Type deviceFuncBaseType = null;
            // A null header gives a null type rather than an exception.
            if (fiHeader != null)
            {
                DeviceFuncBase devFunc = null;
                bool ok = false;
                FiMessageType messageType = fiHeader.MessageType;
                // Each case uses the same key built from the interface id and message id, both
                // cast to byte, so the two ids must fit the key that FunctionMap.GetKey builds.
                // Message types not listed leave ok false.
                switch (messageType)
                {
                    case FiMessageType.Request:
                        ok = DeviceSetupHelper.RequestFunctions.TryGetValue(FunctionMap.GetKey((byte)fiHeader.InterfaceId, (byte)fiHeader.MessageId), out devFunc);
                        break;
                    case FiMessageType.Response:
                        ok = DeviceSetupHelper.ResponseFunctions.TryGetValue(FunctionMap.GetKey((byte)fiHeader.InterfaceId, (byte)fiHeader.MessageId), out devFunc);
                        break;
                    case FiMessageType.DeviceEvent:
                        ok = DeviceSetupHelper.DeviceEventFunctions.TryGetValue(FunctionMap.GetKey((byte)fiHeader.InterfaceId, (byte)fiHeader.MessageId), out devFunc);
                        break;
                    case FiMessageType.ClientEvent:
                        ok = DeviceSetupHelper.ClientEventFunctions.TryGetValue(FunctionMap.GetKey((byte)fiHeader.InterfaceId, (byte)fiHeader.MessageId), out devFunc);
                        break;
                }

                if (ok)
                {
                    // The type comes from the object stored in the table, so a subclass stored
                    // there is returned as that subclass.
                    deviceFuncBaseType = devFunc.GetType();
                }
            }

            return deviceFuncBaseType;
        }

        public static string ErrorCodeToString(this IRequestInfo requestInfo)
        {
            return ErrorCodeToString(requestInfo.Status, requestInfo.ErrorInfo);
        }

        /// <summary>
        /// Reads the numeric code as the enum chosen by the status: the code is cast to byte, then
        /// to that status's error-code enum, and ToString gives the member name. A byte value with
        /// no named member prints as its number. A null error, a hardware status or an unlisted
        /// status gives an empty string.
        /// </summary>
        public static string ErrorCodeToString(RequestStatus status, GenericError error)
        {
            if (error != null)
            {
                switch (status)
                {
                    case RequestStatus.ClientSoftwareError:
                        {
                            ClientSwErrorCode code = (ClientSwErrorCode)(byte)error.ErrorCode;
                            return code.ToString();
                        }

                    case RequestStatus.CriticialExepctionError:
                        {
                            CriticalExceptionErrorCode code = (CriticalExceptionErrorCode)(byte)error.ErrorCode;
                            return code.ToString();
                        }

                    case RequestStatus.ProtocolError:
                        {
                            ProtocolErrorCode code = (ProtocolErrorCode)(byte)error.ErrorCode;
                            return code.ToString();
                        }

                    case RequestStatus.RuntimeError:
                        {
                            RuntimeErrorCode code = (RuntimeErrorCode)(byte)error.ErrorCode;
                            return code.ToString();
                        }

                    case RequestStatus.XnpClientError:
                        {
                            XnpClientResult code = (XnpClientResult)(byte)error.ErrorCode;
                            return code.ToString();
                        }

                    case RequestStatus.HardwareError:
                    case RequestStatus.PermanentHardwareError:
                    default:
                        return string.Empty;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// A null request gives an empty string; a failed one gives the full error line from
        /// DumpError; an ok one gives only its status.
        /// </summary>
        public static string Dump(this IRequestInfo requestInfo)
        {
            IRequestInfo ri = requestInfo;
            if (ri == null)
            {
                return string.Empty;
            }

            if (!requestInfo.IsOk)
            {
                return DumpError(requestInfo.Status, requestInfo.ErrorInfo);
            }

            return string.Format("RequestStatus: {0}", requestInfo.Status);
        }

        /// <summary>
        /// When error is null both the code and the message read "Unknown", and the name part is
        /// empty, because ErrorCodeToString returns an empty string for a null error.
        /// </summary>
        public static string DumpError(RequestStatus status, GenericError error)
        {
            string str =
                 string.Format(
                "RequestStatus: {0}, ErrorCode: ({1}) {2}, Message: {3}",
                status,
                error != null ? error.ErrorCode.ToString() : "Unknown",
                ErrorCodeToString(status, error),
                error != null ? error.ErrorString.ToString() : "Unknown");
            return str;
        }
    }
}
