/*
 * Defines the reply to StartScan, with the request's id 1, name and interface 11 and no payload.
 * ToBinaryStream writes nothing, and ParseBinaryStream only marks the response as parsed, so the
 * parsed state is the only thing this class reports.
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
	internal class StartScanResponse2 : DeviceResponse<StartScanResponse2>
    {
		#region Func_... 基礎値
		public const byte StartScanId = 1;
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		public override byte Func_Id
		{
			get { return StartScanId; }
		}

		public override string Func_Name
		{
			get { return "StartScan"; }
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
				// Parsing consumes no bytes from the reader.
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
