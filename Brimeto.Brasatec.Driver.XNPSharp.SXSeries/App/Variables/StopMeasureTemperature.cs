/*
 * Defines the StopMeasureTemperature request and its response, both using id 7, interface 17 and a
 * default timeout of 0. Neither message has fields: ToBinaryStream writes nothing, and
 * ParseBinaryStream reads nothing before setting Parsed to Complete. The exchange is identified by
 * its id and name alone. On failure, each class records CorrectlyNotParsed before rethrowing the
 * exception.
 */
using System;
using System.IO;

using Brimeto.Types.Devices;
using Brimeto.Types;

namespace App.Variables
{

/// <summary>
/// <para>Stops the temperature measurement process.</para>
/// </summary>

	[Request()]
	internal class StopMeasureTemperatureRequest: DeviceRequest<StopMeasureTemperatureRequest>
	{

		/// <summary>
		/// The request and the response both use the id 7.
		/// </summary>
		public const byte RequestId = 7;

		public StopMeasureTemperatureRequest()
		{
		}

		public override byte Func_Id
		{
			get { return RequestId; }
		}

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		public override string Func_Name
		{
			get { return "StopMeasureTemperature"; }
		}

		public override byte Func_InterfaceId
		{
			get { return 17; }
		}

		public override TU16 DefaultTimeOut
		{
			// Returns 0 as a TU16, matching the default timeout of the other messages in this
			// document.
			get { return (TU16)(ushort)0; }
		}

		/// <summary>
		/// <see cref="iDeviceSerializable.ToBinaryStream"/>
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
		}

		///<inheritdoc cref="ParseBinaryStream"/>      
		public override void ParseBinaryStream(BinaryReader reader,int count)
		{
			try
			{
				// There are no fields, so the request completes without reading from the stream.
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// Marks the failure before rethrowing, so callers can see that parsing did not
				// complete.
				Parsed = ParsedStatus.CorrectlyNotParsed;
				throw;
			}
		}
	}

	[Response()]
	internal class StopMeasureTemperatureResponse: DeviceResponse<StopMeasureTemperatureResponse>
	{

		public const byte ResponseId = 7;

		public StopMeasureTemperatureResponse()
		{
		}

		public override byte Func_Id
		{
			get { return ResponseId; }
		}

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		public override string Func_Name
		{
			get { return "StopMeasureTemperature"; }
		}

		public override byte Func_InterfaceId
		{
			get { return 17; }
		}

		public override TU16 DefaultTimeOut
		{
			get { return (TU16)(ushort)0; }
		}

		/// <summary>
		/// <see cref="iDeviceSerializable.ToBinaryStream"/>
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
		}

		///<inheritdoc cref="ParseBinaryStream"/>      
		public override void ParseBinaryStream(BinaryReader reader,int count)
		{
			try
			{
				// The empty response completes at once, consuming no bytes.
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.CorrectlyNotParsed;
				throw;
			}
		}
	}
}
