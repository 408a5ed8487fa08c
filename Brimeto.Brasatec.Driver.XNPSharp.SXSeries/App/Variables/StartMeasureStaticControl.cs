/*
 * Defines the StartMeasureStaticControl request and its response, both using id 8, interface 17
 * and a default timeout of 0. The request's whole payload is a single TU32 named measure_period,
 * exposed as Value, which ToBinaryStream writes and ParseBinaryStream reads back. The response has
 * no payload: it writes nothing and marks itself complete when parsed. On a parse failure, both
 * classes record CorrectlyNotParsed and rethrow the exception.
 */
using System;
using System.IO;

using Brimeto.Types.Devices;
using Brimeto.Types;

namespace App.Variables
{

	[Request()]
	internal class StartMeasureStaticControlRequest: DeviceRequest<StartMeasureStaticControlRequest>
	{
		private TU32 measure_period;

		public const byte RequestId = 8;

		public StartMeasureStaticControlRequest()
		{
			// Gives a default-constructed request a TU32 to write even if Value is never set.
			this.measure_period = new TU32();
		}

		public StartMeasureStaticControlRequest(TU32 measure_period)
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
			get { return "StartMeasureStaticControl"; }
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
				// This one TU32 is the entire request payload.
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
				// Reads the single TU32 back, and Complete is set only after that read succeeds.
				Globals.UnPack(reader, out this.measure_period);
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// Marks the failure before rethrowing, so Parsed reflects that the read did not
				// finish.
				Parsed = ParsedStatus.CorrectlyNotParsed;
				throw;
			}
		}
	}

	[Response()]
	internal class StartMeasureStaticControlResponse: DeviceResponse<StartMeasureStaticControlResponse>
	{

		public const byte ResponseId = 8;

		public StartMeasureStaticControlResponse()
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
			get { return "StartMeasureStaticControl"; }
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
				// The response has no fields, so parsing reads nothing and completes at once.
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
