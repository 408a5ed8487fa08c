/*
 * Defines the request and response pair for the GetRunStatus exchange, both using id 10, interface
 * 17 and a default timeout of 0. The request carries no payload: ToBinaryStream writes nothing,
 * and ParseBinaryStream reads nothing before marking itself complete. The response carries a
 * RunState followed by a TBool. It writes and reads them in that same order, so bytes written by
 * one instance parse back into the same fields of another.
 */
using System;
using System.IO;

using Brimeto.Types.Devices;
using Brimeto.Types;

namespace App.Variables
{

	[Request()]
	internal class GetRunStatusRequest: DeviceRequest<GetRunStatusRequest>
	{

		public const byte RequestId = 10;

		public GetRunStatusRequest()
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
			get { return "GetRunStatus"; }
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
				// No bytes are consumed here; the request is complete as soon as parsing is
				// called.
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// Records the failure before rethrowing, so the object's Parsed state shows the
				// message was not read.
				Parsed = ParsedStatus.CorrectlyNotParsed;
				throw;
			}
		}
	}

	[Response()]
	internal class GetRunStatusResponse: DeviceResponse<GetRunStatusResponse>
	{
		/// <summary>
		/// The order on the wire is fixed: status goes first, then isRunning.
		/// </summary>
		private RunState status;

		private TBool isRunning;

		public const byte ResponseId = 10;

		public GetRunStatusResponse()
		{
			this.status = default(RunState);
			this.isRunning = new TBool();
		}

		public GetRunStatusResponse(RunState status, TBool isRunning)
		{
			this.status = status;
			this.isRunning = isRunning;
		}

		public RunState Status
		{
			get { return status; }
			set { status = value; }
		}

		public TBool Flag
		{
			// Flag is the accessor for the isRunning field.
			get { return isRunning; }
			set { isRunning = value; }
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
			get { return "GetRunStatus"; }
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
				// The enum is written through TrblSerializeRoot's enum writer, and then the TBool
				// writes itself, so a reader must take them in the same order.
				TrblSerializeRoot.WriteEnum<RunState>(this.status,writer);
				this.isRunning.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				// Rethrows unchanged, which keeps the original stack trace for the caller.
				throw;
			}
		}

		///<inheritdoc cref="ParseBinaryStream"/>      
		public override void ParseBinaryStream(BinaryReader reader,int count)
		{
			try
			{
				// The reads mirror ToBinaryStream, enum first and then the TBool; swapping them
				// would misread the payload.
				this.status = (RunState) TrblSerializeRoot.ReadEnum<RunState>(reader);
				Globals.UnPack(reader, out this.isRunning);
				// Complete is set only after both fields were read, so a stream that ends early
				// throws first and lands in the catch.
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
