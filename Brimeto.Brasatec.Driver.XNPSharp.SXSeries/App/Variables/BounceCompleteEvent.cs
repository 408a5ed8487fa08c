/*
 * Carries the payload of a bounce-complete event: two BounceTimestamp values followed by five
 * numeric fields. ToBinaryStream and ParseBinaryStream walk the fields in one fixed order: start
 * timestamp, end timestamp, elapsed time, cycles, retries, offset, checksum. Because of this,
 * bytes written by one are read back by the other. Func_Id repeats EventId, and Func_InterfaceId
 * places the event with the other messages of interface 26.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[DeviceEvent]
	internal class BounceCompleteEvent : DeviceEventFromServer<BounceCompleteEvent>
	{
		private BounceTimestamp startTimestamp;

		private BounceTimestamp endTimestamp;

		private TD64 elapsedTime;

		private TU32 cycles;

		private TU16 retries;

		private TD64 offset;

		private TU32 checksum;

		public const byte EventId = 2;

		/// <summary>
		/// Gives every field a fresh default instance, so a newly constructed event has no null
		/// member when it is serialized.
		/// </summary>
		public BounceCompleteEvent()
		{
			startTimestamp = new BounceTimestamp();
			endTimestamp = new BounceTimestamp();
			elapsedTime = new TD64();
			cycles = new TU32();
			retries = new TU16();
			offset = new TD64();
			checksum = new TU32();
		}

		/// <summary>
		/// Stores the given references directly, and ToBinaryStream later calls into each of them.
		/// </summary>
		public BounceCompleteEvent(BounceTimestamp startTimestamp, BounceTimestamp endTimestamp, TD64 elapsedTime, TU32 cycles, TU16 retries, TD64 offset, TU32 checksum)
		{
			this.startTimestamp = startTimestamp;
			this.endTimestamp = endTimestamp;
			this.elapsedTime = elapsedTime;
			this.cycles = cycles;
			this.retries = retries;
			this.offset = offset;
			this.checksum = checksum;
		}

		public BounceTimestamp StartTimestamp
		{
			get
			{
				return startTimestamp;
			}
			set
			{
				startTimestamp = value;
			}
		}

		public BounceTimestamp EndTimestamp
		{
			get
			{
				return endTimestamp;
			}
			set
			{
				endTimestamp = value;
			}
		}

		public TD64 ElapsedTime
		{
			get
			{
				return elapsedTime;
			}
			set
			{
				elapsedTime = value;
			}
		}

		public TU32 Cycles
		{
			get
			{
				return cycles;
			}
			set
			{
				cycles = value;
			}
		}

		public TU16 Retries
		{
			get
			{
				return retries;
			}
			set
			{
				retries = value;
			}
		}

		public TD64 Offset
		{
			get
			{
				return offset;
			}
			set
			{
				offset = value;
			}
		}

		public TU32 Checksum
		{
			get
			{
				return checksum;
			}
			set
			{
				checksum = value;
			}
		}

		public override byte Func_Id => 2;

		[DefaultValue(false)]
		public override bool IsInternal => false;

		public override string Func_Name => "BounceComplete";

		public override byte Func_InterfaceId => 26;

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// This write order is the byte layout of the event, so any reordering or new field
				// must be mirrored in ParseBinaryStream.
				startTimestamp.ToBinaryStream(writer);
				endTimestamp.ToBinaryStream(writer);
				elapsedTime.ToBinaryStream(writer);
				cycles.ToBinaryStream(writer);
				retries.ToBinaryStream(writer);
				offset.ToBinaryStream(writer);
				checksum.ToBinaryStream(writer);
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
				// Reads in the same order that ToBinaryStream writes. If one read throws, the
				// fields unpacked before it keep their newly read values.
				Globals.UnPack(reader, out startTimestamp);
				Globals.UnPack(reader, out endTimestamp);
				Globals.UnPack(reader, out elapsedTime);
				Globals.UnPack(reader, out cycles);
				Globals.UnPack(reader, out retries);
				Globals.UnPack(reader, out offset);
				Globals.UnPack(reader, out checksum);
				base.Parsed = ParsedStatus.ParsingCompleted;
			}
			catch (Exception)
			{
				// Marks the event as failed before rethrowing, so a caller that catches the
				// exception can still inspect Parsed.
				base.Parsed = ParsedStatus.ErrorOccured;
				throw;
			}
		}
	}
}
