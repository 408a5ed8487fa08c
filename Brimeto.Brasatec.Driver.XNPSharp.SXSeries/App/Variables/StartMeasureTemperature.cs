/*
 * Defines the StartMeasureTemperature request and its response, both using id 6, interface 17 and
 * a default timeout of 0. The request's only payload is one TU32 named measure_period, exposed as
 * Value. ToBinaryStream writes it, and ParseBinaryStream reads it back before marking the request
 * complete. The response carries nothing: it writes no bytes and completes as soon as it is
 * parsed. A failed parse in either class sets CorrectlyNotParsed and rethrows.
 */
using System;
using System.IO;

using Brimeto.Types.Devices;
using Brimeto.Types;

namespace App.Variables
{

/// <summary>
/// <para>Enables temperature measurement(s)</para>
/// </summary>

	[Request()]
	internal class StartMeasureTemperatureRequest: DeviceRequest<StartMeasureTemperatureRequest>
	{
		private TU32 measure_period;

		public const byte RequestId = 6;

		public StartMeasureTemperatureRequest()
		{
			// A default request starts with a fresh TU32, so it always has a value to serialize.
			this.measure_period = new TU32();
		}

		public StartMeasureTemperatureRequest(TU32 measure_period)
		{
			this.measure_period = measure_period;
		}

		/// <summary>
		/// Value is the accessor for measure_period.
		/// </summary>
		public TU32 Value
		{
			get { return measure_period; }
			set { measure_period = value; }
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
			get { return "StartMeasureTemperature"; }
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
			try
			{
				// Writes the single TU32 that makes up the whole request.
				this.measure_period.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		///<inheritdoc cref="ParseBinaryStream"/>      
		public override void ParseBinaryStream(BinaryReader reader,int count)
		{
			try
			{
				// Reads the TU32 in the same position it was written; Complete follows only on
				// success.
				Globals.UnPack(reader, out this.measure_period);
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// Records the failure first, so a caller that catches the rethrown exception still
				// sees the request as not parsed.
				Parsed = ParsedStatus.CorrectlyNotParsed;
				throw;
			}
		}
	}

	[Response()]
	internal class StartMeasureTemperatureResponse: DeviceResponse<StartMeasureTemperatureResponse>
	{

		public const byte ResponseId = 6;

		public StartMeasureTemperatureResponse()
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
			get { return "StartMeasureTemperature"; }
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
				// No payload exists, so nothing is read before completing.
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
