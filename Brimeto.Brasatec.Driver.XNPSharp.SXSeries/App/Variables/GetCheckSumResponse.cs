/*
 * Carries the single TU32 checksum answer for the GetCheckSum call, with function id 6 on
 * interface 35, and moves it to and from a binary stream. Parsing marks the inherited Parsed
 * status as Success or Failed and rethrows any read error.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[Response]
	internal class GetCheckSumResponse : DeviceResponse<GetCheckSumResponse>
	{
		private TU32 checksum;

		public const byte ChecksumMessageId = 6;

		public GetCheckSumResponse()
		{
			this.checksum = new TU32();
		}

		public GetCheckSumResponse(TU32 checksum)
		{
			this.checksum = checksum;
		}

		public TU32 Checksum
		{
			get
			{
				return this.checksum;
			}
			set
			{
				this.checksum = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}

		public override byte Func_Id
		{
			get
			{
				// Matches ChecksumMessageId; keep the two in step if either changes.
				return 6;
			}
		}

		public override string Func_Name
		{
			get
			{
				return "GetCheckSum";
			}
		}

		public override byte Func_InterfaceId
		{
			get
			{
				return 35;
			}
		}

		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.checksum.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The payload is exactly one TU32, written and read by that same type.
				Globals.UnPack<TU32>(reader, out this.checksum);
				base.Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
