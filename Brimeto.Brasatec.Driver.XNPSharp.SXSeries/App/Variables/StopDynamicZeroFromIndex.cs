/*
 * Defines the StopDynamicZeroFromIndex request and its response, both using id 5, interface 17 and
 * a default timeout of 0. The request carries one TD64 named epochs_length, exposed as Value. It
 * is the only field written by ToBinaryStream and the only one read by ParseBinaryStream. The
 * response is empty: it serializes nothing and marks itself complete when parsed. Both classes set
 * CorrectlyNotParsed and rethrow if parsing fails.
 */
using System;
using System.IO;

using Brimeto.Types.Devices;
using Brimeto.Types;

namespace App.Variables
{

	[Request()]
	internal class StopDynamicZeroFromIndexRequest: DeviceRequest<StopDynamicZeroFromIndexRequest>
	{
		private TD64 epochs_length;

		public const byte RequestId = 5;

		public StopDynamicZeroFromIndexRequest()
		{
			// A default request holds a fresh TD64, so ToBinaryStream has something to write
			// before Value is set.
			this.epochs_length = new TD64();
		}

		public StopDynamicZeroFromIndexRequest(TD64 epochs_length)
		{
			this.epochs_length = epochs_length;
		}

		/// <summary>
		/// Value is the accessor for epochs_length.
		/// </summary>
		public TD64 Value
		{
			get { return epochs_length; }
			set { epochs_length = value; }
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
			get { return "StopDynamicZeroFromIndex"; }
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
				// The whole payload is this one TD64.
				this.epochs_length.ToBinaryStream(writer);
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
				// Reads the TD64 back, and Parsed becomes Complete only after the read succeeds.
				Globals.UnPack(reader, out this.epochs_length);
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// Marks the failure before rethrowing, so the request's Parsed state shows the
				// read did not finish.
				Parsed = ParsedStatus.CorrectlyNotParsed;
				throw;
			}
		}
	}

	[Response()]
	internal class StopDynamicZeroFromIndexResponse: DeviceResponse<StopDynamicZeroFromIndexResponse>
	{

		public const byte ResponseId = 5;

		public StopDynamicZeroFromIndexResponse()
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
			get { return "StopDynamicZeroFromIndex"; }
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
				// The response has no fields, so parsing consumes no bytes.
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
