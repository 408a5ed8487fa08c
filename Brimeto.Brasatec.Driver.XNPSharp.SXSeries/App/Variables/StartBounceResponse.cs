/*
 * Represents the reply to StartBounce, which has no fields. It writes no bytes, and parsing reads
 * nothing from the stream and simply marks the response as completed.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[Response]
	internal class StartBounceResponse : DeviceResponse<StartBounceResponse>
	{
		public const byte ResponseId = 1;

		[DefaultValue(false)]
		public override bool IsInternal => false;

		public override byte Func_Id => 1;

		public override string Func_Name => "StartBounce";

		public override byte Func_InterfaceId => 26;

		public override TU16 DefaultTimeOut => (TU16)0;

		/// <summary>
		/// Nothing is written because the response carries no payload.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.ParsingCompleted;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ErrorOccured;
				throw;
			}
		}
	}
}
