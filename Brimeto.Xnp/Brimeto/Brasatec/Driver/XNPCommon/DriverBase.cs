/*
 * Turns failure reports from the instrument protocol layer into exception objects that callers can
 * throw, and declares the listings each concrete driver must supply. A status code plus an
 * optional error record goes in through the public MapToException overloads. These put the
 * caller's message in front of the error text and hand off to InternalMapToException. That method
 * switches on the status and builds most exceptions itself, but passes protocol, runtime,
 * critical, client and capability errors to private static helpers that format the record's text
 * and code. A separate overload maps client-library result codes to connection exceptions.
 */
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.XnpProtocol;
using Brimeto.Brasatec.DriverCommon.Core.Windows;
using Brimeto.Brasatec.DriverCommon.Interfaces.Windows;
using Brimeto.Xnp.XnpClient.Interop;

namespace Brimeto.Brasatec.Driver.XNPCommon
{
    using System.Collections.Generic;
    using System.Linq;
    using Brimeto.Brasatec.Connection;
    using Brimeto.Types;

    /// <summary>
    /// A common driver base class, which provides convenience methods.
    /// </summary>
    internal abstract class DriverBase : Brasatec.DriverCommon.Core.Windows.DriverBase
    {
        /// <summary>
        /// A null record is replaced by an empty one so the formatting below never dereferences
        /// null. The passed record's ErrorString is overwritten in place. For example, message
        /// "Connect" with error text "E1" becomes "Connect(E1) " with a trailing space, and later
        /// cases add their own prefix in front of that.
        /// </summary>
        public BrasatecException MapToException(RequestStatus status, GenericError genericError, string message, List<string> rootCauses)
        {
            if (genericError == null)
            {
                genericError = new GenericError();
            }
            genericError.ErrorString = (TStringA)$"{message}({genericError.ErrorString}) ";
            return InternalMapToException(status, genericError, rootCauses);
        }
        /// <summary>
        /// Uses an empty message, so the error text only gains the surrounding parentheses and
        /// trailing space before mapping.
        /// </summary>
        public BrasatecException MapToException(RequestStatus status, GenericError genericError, List<string> rootCauses)
        {
            return MapToException(status, genericError, "", rootCauses);
        }

        /// <summary>
        /// The license is handed unchanged to the platform driver base.
        /// </summary>
        protected DriverBase(IApplicationLicense license)
            : base(license)
        {
        }

        /// <summary>
        /// Lists all the connection parameter types for a given connection type.
        /// </summary>
        /// <param name="connectionType">Connection type.</param>
        /// <returns>All the connection parameter types.</returns>
        public abstract IEnumerable<ConnectionParameterType> ListAllConnectionParameterTypes(ConnectionType connectionType);

        /// <summary>
        /// Lists all the connection types supported by this library.
        /// </summary>
        /// <returns>All the connection types supported by this library.</returns>
        public abstract IEnumerable<ConnectionType> ListAllConnectionTypes();

        /// <summary>
        /// Lists all possible ways of ending a connection.
        /// </summary>
        /// <returns>All disconnect modes.</returns>
        public abstract IEnumerable<DisconnectMode> ListAllDisconnectModes();

        /// <summary>
        /// Gets the specific driver's name.
        /// </summary>
        /// <returns>The driver name.</returns>
        public abstract string Name();

        /// <summary>
        /// Repeats the null guard because overrides or other callers may reach this method without
        /// going through MapToException. The result is not thrown here. For any status value not
        /// listed below the result is null, so callers must check it before throwing.
        /// </summary>
        protected virtual BrasatecException InternalMapToException(RequestStatus status, GenericError genericError, List<string> rootCauses)
        {
            if (genericError == null)
            {
                genericError = new GenericError();
            }
            TStringA errorString = genericError.ErrorString;
            switch (status)
            {
                // An Ok status still produces an exception, and it keeps the record's error code,
                // unlike the fixed-text cases below that pass 0.
                case RequestStatus.Ok:
                    return new BrasatecException("Unexpected Exception, RequestStatus = OK " + errorString, genericError.ErrorCode);
                case RequestStatus.Failed:
                    return new BrasatecException("Operation failed " + errorString, 0);
                case RequestStatus.Busy:
                    // Busy ignores the error text entirely and returns a parameterless sensor-busy
                    // exception.
                    return new SensorBusyException();
                case RequestStatus.Aborted:
                    // Unlike the other prefixes, this message has no space before the error text.
                    return new OperationCanceledException("Operation has been canceled" + errorString);
                case RequestStatus.Timeout:
                    return new OperationTimeoutException("Operation timed out " + errorString);
                case RequestStatus.ProtocolError:
                    // These delegated cases keep the record's error code, while Failed,
                    // HardwareError, FunctionError, LinkDown and similar cases report code 0.
                    return MapProtocolError(genericError);
                case RequestStatus.HardwareError:
                    return new BrasatecException("Hardware Error " + errorString, 0);
                case RequestStatus.RuntimeError:
                    return MapRuntimeError(genericError);
                case RequestStatus.PermanentHardwareError:
                    return new BrasatecException("Permanent Hardware Error " + errorString, 0);
                case RequestStatus.CriticialExepctionError:
                    return MapCriticalException(genericError);
                case RequestStatus.ClientSoftwareError:
                    return MapClientError(genericError);
                case RequestStatus.CapabilityError:
                    return MapCapabilityError(genericError, rootCauses);
                case RequestStatus.FunctionError:
                    return new BrasatecException("Function Error " + errorString, 0);
                case RequestStatus.LinkDown:
                    return new BrasatecException("Link Down " + errorString, 0);
                case RequestStatus.XnpClientError:
                    return new BrasatecException("Error in XNP-Client " + errorString, 0);
                default:
                    return null;
            }
        }

        private static BrasatecException MapProtocolError(GenericError genericError)
        {
            TStringA errorString = genericError.ErrorString;
            // The code is cast to byte before matching, so only this byte value selects a case.
            // Unmatched codes fall to the default, which keeps the full uncast code.
            switch ((byte)genericError.ErrorCode)
            {
                case 2:
                    return new OperationTimeoutException("Operation timed out." + errorString);
                case 6:
                    return new OperationNotSupportedException("Requested operation is not compatible with the current firmware." + errorString);
                case 7:
                    return new OperationNotSupportedException("Requested operation is not supported." + errorString);
                // The in-use and access-denied cases drop the error text and use code 0. The two
                // access-denied cases differ only in the boolean flags passed.
                case 23:
                    return new InstrumentInUseException("Instrument already in use.", 0);
                case 27:
                    return new AuthorizationException("Access denied", 0, false, false, true, true);
                case 28:
                    return new AuthorizationException("Access denied", 0, true, false, true, false);
                default:
                    return new BrasatecException("Protocol error " + errorString, genericError.ErrorCode);
            }
        }

        /// <summary>
        /// Maps the xnp client errors to TBrasatecExceptions.
        /// </summary>
        /// <param name="result">The XnpClient error.</param>
        /// <returns>An BrasaTec Exception.</returns>
        internal BrasatecException MapToException(XnpClientResult result)
        {
            // Every client result maps to a connection exception with code 0. Values not listed
            // share a generic message.
            switch (result)
            {
                case XnpClientResult.NotConnected:
                    return new ConnectionException("Not Connected", 0);
                case XnpClientResult.Error:
                    return new ConnectionException("Error", 0);
                case XnpClientResult.InvalidPointer:
                    return new ConnectionException("Invalid Pointer", 0);
                case XnpClientResult.InvalidLink:
                    return new ConnectionException("Invalid Link", 0);
                case XnpClientResult.InvalidParameter:
                    return new ConnectionException("Invalid parameter", 0);
                case XnpClientResult.Exception:
                    return new ConnectionException("Exception", 0);
                case XnpClientResult.WrongAddress:
                    return new ConnectionException("Wrong Address", 0);
                case XnpClientResult.AllocationError:
                    return new ConnectionException("Allocation Error", 0);
                default:
                    return new ConnectionException("Xnp Client Error ", 0);
            }
        }

        /// <summary>
        /// The client, runtime and critical helpers differ only in their message prefix. Each keeps
        /// the record's error code.
        /// </summary>
        private static BrasatecException MapClientError(GenericError genericError)
        {
            TStringA errorString = genericError.ErrorString;
            return new BrasatecException("Client software error " + errorString, genericError.ErrorCode);
        }

        private static BrasatecException MapRuntimeError(GenericError genericError)
        {
            TStringA errorString = genericError.ErrorString;
            return new BrasatecException("Runtime error " + errorString, genericError.ErrorCode);
        }

        private static BrasatecException MapCriticalException(GenericError genericError)
        {
            TStringA errorString = genericError.ErrorString;
            return new BrasatecException("Critical exception " + errorString, genericError.ErrorCode);
        }

        /// <summary>
        /// Root causes are appended only when the list is non-null and non-empty, directly after
        /// the error text with no separator. For example, text "X" with causes "a" and "b" gives
        /// "Capability Error XRootCauses: a, b".
        /// </summary>
        private static BrasatecException MapCapabilityError(GenericError genericError, List<string> rootCauses)
        {
            TStringA errorString = genericError.ErrorString;
            // A null or empty list leaves the error text unchanged, so the message is just the
            // prefix plus the record's text.
            if (rootCauses != null && rootCauses.Count > 0)
            {
                errorString = (TStringA)(errorString + "RootCauses: ");
                errorString = (TStringA)(errorString + string.Join(", ", rootCauses.ToArray<string>()));
            }
            return new BrasatecException("Capability Error " + errorString, genericError.ErrorCode);
        }

    }
}
