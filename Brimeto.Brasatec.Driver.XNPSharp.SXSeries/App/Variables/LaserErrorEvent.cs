/*
 * A server-side device event on interface 5 with function id 1 that carries no payload. Nothing is
 * written, and parsing reads nothing before marking the event Done.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[DeviceEvent]
	internal class LaserErrorEvent : DeviceEventFromServer<LaserErrorEvent>
	{
		public const byte MessageId = 1;

		public override byte Func_Id => 1;

		[DefaultValue(false)]
		public override bool IsInternal => false;

		public override string Func_Name => "LaserError";

		public override byte Func_InterfaceId => 5;

		public override void ToBinaryStream(BinaryWriter writer)
		{
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.Done;
			}
			catch (Exception)
			{
				// On any failure the status becomes CorruptData and the exception is rethrown, so
				// the caller sees both.
				base.Parsed = ParsedStatus.CorruptData;
				throw;
			}
		}
	}
}
