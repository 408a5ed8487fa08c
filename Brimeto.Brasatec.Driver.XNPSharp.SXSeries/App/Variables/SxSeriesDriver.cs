/*
 * Describes an SX series sensor driver: it reports the connection types, disconnect modes and
 * per-connection parameters it accepts, creates its driver information and a camera sensor bound
 * to itself, and turns protocol reply statuses into exceptions. Error mapping first asks the base
 * class. Only when that yields null does it build an exception from the status and the reply's
 * error code and text.
 */
using System;
using System.Collections.Generic;
using Brimeto.Core.XnpProtocol;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.Driver.XNPCommon;
using Brimeto.Types;

namespace App.Variables
{
	[SensorDriver(
	  typeof(DriverInformation))]
	internal partial class SxSeriesDriver : DriverBase
	{
		private SxSeriesDriver(IApplicationLicense asr)
			: base(asr)
		{
		}

		public override IEnumerable<ConnectionType> ListAllConnectionTypes()
		{
			yield return ConnectionType.Radio;
			yield return ConnectionType.Serial;
			yield return ConnectionType.Tcp;
		}

		public override IEnumerable<DisconnectMode> ListAllDisconnectModes()
		{
			yield return DisconnectMode.Soft;
			yield return DisconnectMode.Power;
			yield return DisconnectMode.Standby;
			yield break;
		}

		public override string Name()
		{
			return "SXSeries";
		}

		public override IEnumerable<ConnectionParameterType> ListAllConnectionParameterTypes(ConnectionType connectionType)
		{
			// Because this is an iterator, an unsupported type throws only once enumeration
			// starts, not when the method is called.
			switch (connectionType)
			{
				case ConnectionType.Radio:
					yield return ConnectionParameterType.Baudrate;
					yield return ConnectionParameterType.SerialNumber;
					yield return ConnectionParameterType.Timeout;
					yield break;
				case ConnectionType.Serial:
					yield return ConnectionParameterType.Baudrate;
					yield return ConnectionParameterType.SerialNumber;
					yield return ConnectionParameterType.Timeout;
					yield break;
				case ConnectionType.Tcp:
					// Tcp leaves the switch and falls through to the shared tail below. Radio and
					// Serial end early with their three parameters.
					break;
				default:
					throw new NotSupportedException("Unsupported connection type.");
			}
			// Only Tcp reaches here, so it gets baudrate, serial number, IP address and port
			// number but no timeout.
			yield return ConnectionParameterType.Baudrate;
			yield return ConnectionParameterType.SerialNumber;
			yield return ConnectionParameterType.IpAddress2;
			yield return ConnectionParameterType.PortNumber2;
			yield break;
		}

		protected override IDriverInformation CreateDriverInformation()
		{
			return new DriverInformation();
		}

		protected override ISensor CreateSensorInternal()
		{
			return new XnpCameraSensor(this);
		}

		protected override BrasatecException InternalMapToException(RequestStatus status, GenericError genericError, List<string> rootCauses)
		{
			// A non-null base result wins, and the status checks below are skipped.
			BrasatecException brasatecException = base.InternalMapToException(status, genericError, rootCauses);
			if (brasatecException == null)
			{
				if (genericError == null)
				{
					// A missing error object is replaced by a default one, so the ErrorString and
					// ErrorCode reads below still have an instance to work on.
					genericError = new GenericError();
				}
				TStringA comment = genericError.ErrorString;
				if (status == RequestStatus.Ok)
				{
					// Even an OK status becomes an exception here, carrying the reply's code.
					return new BrasatecException("Unexpected Exception, RequestStatus = OK " + (string)comment, (int)genericError.ErrorCode);
				}
				if (status != RequestStatus.SystemError)
				{
					if (status != RequestStatus.FunctionError)
					{
						return new BrasatecException((string)genericError.ErrorString, (int)genericError.ErrorCode);
					}
					return MapFunctionError(genericError);
				}
				// System errors are delegated to MapSystemError, function errors get instrument
				// fault texts, and every other status keeps the reply's own text and code.
				return MapSystemError(genericError);
			}
			return brasatecException;
		}

		private static BrasatecException MapSystemError(GenericError genericError)
		{
			return new BrasatecException("System error " + (string)genericError.ErrorString, (int)genericError.ErrorCode);
		}

		private static BrasatecException MapFunctionError(GenericError ast)
		{
			// Only the byte value of the code picks the case below.
			byte errorCode = (byte)ast.ErrorCode;
			TStringA errorText = ast.ErrorString;
			switch (errorCode)
			{
				// Codes 1 to 8 become SensorException with the instrument text directly followed
				// by the reply text, and no numeric code is kept. Any other code gives a
				// BrasatecException carrying the byte code.
				case 1:
					return new SensorException("The absolut angle position is lost." + (string)errorText);
				case 2:
					return new SensorException("No connection with another firmware-module" + (string)errorText);
				case 3:
					return new SensorException("Error when doing time-sync" + (string)errorText);
				case 4:
					return new SensorException("Fpga-error." + (string)errorText);
				case 5:
					return new SensorException("Calibration needs to run the function." + (string)errorText);
				case 6:
					return new SensorException("Timeout waiting for static control events from deflection" + (string)errorText);
				case 7:
					return new SensorException("Servo in friction mode." + (string)errorText);
				case 8:
					return new SensorException("Servo on vertical end stop." + (string)errorText);
				default:
					return new BrasatecException("Function error " + (string)errorText, (int)(byte)ast.ErrorCode);
			}
		}
	}
}
