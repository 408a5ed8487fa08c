/*
 * Defines the reply to SetMeasureMode, with the request's id 11 and interface 11 and an empty
 * payload. Nothing is written or read, and parsing only marks the message as parsed.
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
	internal class SetMeasureModeResponse : DeviceResponse<SetMeasureModeResponse>
    {
		#region Func_... 基礎値
		public const byte SetMeasureModeId = 11;
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		public override byte Func_Id
		{
			get { return SetMeasureModeId; }
		}

		public override string Func_Name
		{
			get { return "SetMeasureMode"; }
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
