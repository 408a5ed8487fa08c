/*
 * Holds a bounce-progress event made of a sequence number, then position and target as
 * BounceTimestamp values, then distance, speed, attempts and ticks. ParseBinaryStream fills the
 * fields one after another from the stream and marks the event parsed only after the last read
 * succeeds.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[DeviceEvent]
	internal class BounceProgressEvent : DeviceEventFromServer<BounceProgressEvent>
	{
		private TU16 sequence;

		private BounceTimestamp position;

		private BounceTimestamp target;

		private TD64 distance;

		private TU32 speed;

		private TU16 attempts;

		private TU32 ticks;

		public const byte EventId = 3;

		/// <summary>
		/// Creates a fresh default for each field, so no member is null after construction.
		/// </summary>
		public BounceProgressEvent()
		{
			sequence = new TU16();
			position = new BounceTimestamp();
			target = new BounceTimestamp();
			distance = new TD64();
			speed = new TU32();
			attempts = new TU16();
			ticks = new TU32();
		}

		/// <summary>
		/// Takes the seven values in the same order in which they are parsed.
		/// </summary>
		public BounceProgressEvent(TU16 sequence, BounceTimestamp position, BounceTimestamp target, TD64 distance, TU32 speed, TU16 attempts, TU32 ticks)
		{
			this.sequence = sequence;
			this.position = position;
			this.target = target;
			this.distance = distance;
			this.speed = speed;
			this.attempts = attempts;
			this.ticks = ticks;
		}

		public TU16 Sequence
		{
			get
			{
				return sequence;
			}
			set
			{
				sequence = value;
			}
		}

		public BounceTimestamp Position
		{
			get
			{
				return position;
			}
			set
			{
				position = value;
			}
		}

		public BounceTimestamp Target
		{
			get
			{
				return target;
			}
			set
			{
				target = value;
			}
		}

		public TD64 Distance
		{
			get
			{
				return distance;
			}
			set
			{
				distance = value;
			}
		}

		public TU32 Speed
		{
			get
			{
				return speed;
			}
			set
			{
				speed = value;
			}
		}

		public TU16 Attempts
		{
			get
			{
				return attempts;
			}
			set
			{
				attempts = value;
			}
		}

		public TU32 Ticks
		{
			get
			{
				return ticks;
			}
			set
			{
				ticks = value;
			}
		}

		/// <summary>
		/// Repeats EventId 3, while the other events shown for interface 26 use 1, 2 and 4, so the
		/// ids stay distinct among them.
		/// </summary>
		public override byte Func_Id => 3;

		[DefaultValue(false)]
		public override bool IsInternal => false;

		public override string Func_Name => "BounceProgress";

		public override byte Func_InterfaceId => 26;

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The sequence number comes first, followed by the two timestamps and then the
				// four numeric fields; this order must match the byte layout.
				Globals.UnPack(reader, out sequence);
				Globals.UnPack(reader, out position);
				Globals.UnPack(reader, out target);
				Globals.UnPack(reader, out distance);
				Globals.UnPack(reader, out speed);
				Globals.UnPack(reader, out attempts);
				Globals.UnPack(reader, out ticks);
				base.Parsed = ParsedStatus.ParsingCompleted;
			}
			catch (Exception)
			{
				// Sets ErrorOccured before rethrowing; any fields already read keep their new
				// values.
				base.Parsed = ParsedStatus.ErrorOccured;
				throw;
			}
		}
	}
}
