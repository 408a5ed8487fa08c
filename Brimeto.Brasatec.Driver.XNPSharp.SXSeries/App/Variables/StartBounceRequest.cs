/*
 * Describes the StartBounce request, which has a channel, a BounceMode and an interval.
 * ToBinaryStream writes channel, mode and interval in that order. ParseBinaryStream reads them
 * back in that same order, with the mode handled by the TrblSerializeRoot enum helpers.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[Request]
	internal class StartBounceRequest : DeviceRequest<StartBounceRequest>
	{
		private TU16 channel;

		private BounceMode mode;

		private TU16 interval;

		public const byte RequestId = 1;

		public StartBounceRequest()
		{
			channel = new TU16();
			// The mode starts at the named BounceMode.Default member rather than at default(T).
			mode = BounceMode.Default;
			interval = new TU16();
		}

		public StartBounceRequest(TU16 channel, BounceMode mode, TU16 interval)
		{
			this.channel = channel;
			this.mode = mode;
			this.interval = interval;
		}

		public TU16 Channel
		{
			get
			{
				return channel;
			}
			set
			{
				channel = value;
			}
		}

		public BounceMode Mode
		{
			get
			{
				return mode;
			}
			set
			{
				mode = value;
			}
		}

		public TU16 Interval
		{
			get
			{
				return interval;
			}
			set
			{
				interval = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsInternal => false;

		/// <summary>
		/// Uses the same Func_Id, Func_Name and Func_InterfaceId as StartBounceResponse.
		/// </summary>
		public override byte Func_Id => 1;

		public override string Func_Name => "StartBounce";

		public override byte Func_InterfaceId => 26;

		public override TU16 DefaultTimeOut => (TU16)0;

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				channel.ToBinaryStream(writer);
				// The mode is written between the two TU16 fields, so the parser must read it
				// second.
				TrblSerializeRoot.WriteEnum<BounceMode>(mode, writer);
				interval.ToBinaryStream(writer);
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
				Globals.UnPack(reader, out channel);
				mode = (BounceMode)TrblSerializeRoot.ReadEnum<BounceMode>(reader);
				Globals.UnPack(reader, out interval);
				base.Parsed = ParsedStatus.ParsingCompleted;
			}
			catch (Exception)
			{
				// Marks the request as failed before passing the exception on.
				base.Parsed = ParsedStatus.ErrorOccured;
				throw;
			}
		}
	}
}
