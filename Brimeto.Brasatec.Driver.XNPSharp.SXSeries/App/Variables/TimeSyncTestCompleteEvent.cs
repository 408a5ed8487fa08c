/*
 * Carries a single TBool that reports whether a time-sync test succeeded, serialized and parsed as
 * that one value. The result of parsing is kept in the inherited Parsed status. The event shares
 * interface 26 with the bounce events and uses event id 4.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[DeviceEvent]
	internal class TimeSyncTestCompleteEvent : DeviceEventFromServer<TimeSyncTestCompleteEvent>
	{
		private TBool succeeded;

		public const byte EventId = 4;

		public TimeSyncTestCompleteEvent()
		{
			succeeded = new TBool();
		}

		public TimeSyncTestCompleteEvent(TBool succeeded)
		{
			this.succeeded = succeeded;
		}

		public TBool Succeeded
		{
			get
			{
				return succeeded;
			}
			set
			{
				succeeded = value;
			}
		}

		public override byte Func_Id => 4;

		[DefaultValue(false)]
		public override bool IsInternal => false;

		public override string Func_Name => "TimeSyncTestComplete";

		public override byte Func_InterfaceId => 26;

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				succeeded.ToBinaryStream(writer);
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
				// The whole payload is one TBool, so a successful unpack completes parsing.
				Globals.UnPack(reader, out succeeded);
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
