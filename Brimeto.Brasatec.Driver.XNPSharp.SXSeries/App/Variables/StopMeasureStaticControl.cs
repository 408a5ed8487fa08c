/*
 * Defines the StopMeasureStaticControl request and its response, both using id 9, interface 17 and
 * a default timeout of 0. Neither side carries a payload: ToBinaryStream writes nothing, and
 * ParseBinaryStream reads nothing before setting Parsed to Complete. The exchange therefore
 * consists of the message identity alone. If setting the status throws, each class records
 * CorrectlyNotParsed and rethrows.
 */
using System;
using System.IO;

using Brimeto.Types.Devices;
using Brimeto.Types;

namespace App.Variables
{

	[Request()]
	internal class StopMeasureStaticControlRequest: DeviceRequest<StopMeasureStaticControlRequest>
	{

		/// <summary>
		/// Request and response share the id 9 and the name StopMeasureStaticControl.
		/// </summary>
		public const byte RequestId = 9;

		public StopMeasureStaticControlRequest()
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
			get { return "StopMeasureStaticControl"; }
		}

		public override byte Func_InterfaceId
		{
			get { return 17; }
		}

		public override TU16 DefaultTimeOut
		{
			// Returns 0 as a TU16, the same default timeout that the other requests and responses
			// here report.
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
				// Nothing is read, since the request has no fields.
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// Records the failure before rethrowing, so Parsed never stays at an earlier value
				// after an error.
				Parsed = ParsedStatus.CorrectlyNotParsed;
				throw;
			}
		}
	}

	[Response()]
	internal class StopMeasureStaticControlResponse: DeviceResponse<StopMeasureStaticControlResponse>
	{

		public const byte ResponseId = 9;

		public StopMeasureStaticControlResponse()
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
			get { return "StopMeasureStaticControl"; }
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
				// The response is empty too, so parsing completes without touching the reader.
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// Sets CorrectlyNotParsed before the exception propagates.
				Parsed = ParsedStatus.CorrectlyNotParsed;
				throw;
			}
		}
	}
}
