/*
 * Defines the reply to StoreSweeps, with the request's id 2, name and interface 11 and no payload.
 * Serializing writes nothing, and parsing only marks the response as parsed.
 */
using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;

using Brimeto.Core.CommonTypes;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[ResponseAttribute()]
	internal class StoreSweepsResponse : DeviceResponse<StoreSweepsResponse>
	{
		#region Func_... 基礎値
		public const byte StoreSweepsId = 2;
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		public override byte Func_Id
		{
			get { return StoreSweepsId; }
		}

		public override string Func_Name
		{
			get { return "StoreSweeps"; }
		}

		public override byte Func_InterfaceId
		{
			get { return 11; }
		}

		public override TU16 DefaultTimeOut
		{
			get { return (TU16)(ushort)0; }
		}
		#endregion

		public override void ToBinaryStream(BinaryWriter writer)
		{
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Succeeds without reading anything from the reader.
				base.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
