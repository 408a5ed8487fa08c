/*
 * Holds one DataOutput event from the SX device as seven typed fields and converts it to and from
 * a binary stream. ToBinaryStream writes the mode enum first and then the six values in field
 * order, and ParseBinaryStream reads them back in exactly that order, so the two methods must
 * always change together. The Func_Id, Func_Name and Func_InterfaceId overrides identify the
 * event, and its ids 1 and 4 are the same ones StartDataOutputRequest reports.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
	/// <summary>
	/// The DataOutput event sent by the SX.
	/// </summary>
	[DeviceEvent]
	internal class DataOutputEvent : DeviceEventFromServer<DataOutputEvent>
	{
		private OutputMode mode;
		private TS32 firstCounter;
		private TS32 secondCounter;
		private TU8 channel;
		private TS8 status;
		private TSyncTime syncTime;
		private TU32 sampleCount;
		/// <summary>
		/// Equals the value Func_Id returns, so changing one without the other leaves two different
		/// ids for this event.
		/// </summary>
		public const byte OutputCode = 1;
		public DataOutputEvent()
		{
			// A default instance starts in OutputMode.a, and every other field starts as a fresh
			// instance of its type.
			this.mode = OutputMode.a;
			this.firstCounter = new TS32();
			this.secondCounter = new TS32();
			this.channel = new TU8();
			this.status = new TS8();
			this.syncTime = new TSyncTime();
			this.sampleCount = new TU32();
		}
		/// <summary>
		/// Stores the given instances as they are; a later ParseBinaryStream call replaces each
		/// field through its out parameter.
		/// </summary>
		public DataOutputEvent(OutputMode mode, TS32 firstCounter, TS32 secondCounter, TU8 channel, TS8 status, TSyncTime syncTime, TU32 sampleCount)
		{
			this.mode = mode;
			this.firstCounter = firstCounter;
			this.secondCounter = secondCounter;
			this.channel = channel;
			this.status = status;
			this.syncTime = syncTime;
			this.sampleCount = sampleCount;
		}
		public OutputMode Mode
		{
			get
			{
				return this.mode;
			}
			set
			{
				this.mode = value;
			}
		}
		public TS32 FirstCounter
		{
			get
			{
				return this.firstCounter;
			}
			set
			{
				this.firstCounter = value;
			}
		}
		public TS32 SecondCounter
		{
			get
			{
				return this.secondCounter;
			}
			set
			{
				this.secondCounter = value;
			}
		}
		public TU8 Channel
		{
			get
			{
				return this.channel;
			}
			set
			{
				this.channel = value;
			}
		}
		public TS8 Status
		{
			get
			{
				return this.status;
			}
			set
			{
				this.status = value;
			}
		}
		public TSyncTime SyncTime
		{
			get
			{
				return this.syncTime;
			}
			set
			{
				this.syncTime = value;
			}
		}
		public TU32 SampleCount
		{
			get
			{
				return this.sampleCount;
			}
			set
			{
				this.sampleCount = value;
			}
		}
		public override byte Func_Id
		{
			get
			{
				return 1;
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
		public override string Func_Name
		{
			get
			{
				return "DataOutput";
			}
		}
		public override byte Func_InterfaceId
		{
			get
			{
				return 4;
			}
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// This sequence is the wire layout: mode, first counter, second counter, channel,
				// status, sync time, then sample count.
				TrblSerializeRoot.WriteEnum<OutputMode>(this.mode, writer);
				this.firstCounter.ToBinaryStream(writer);
				this.secondCounter.ToBinaryStream(writer);
				this.channel.ToBinaryStream(writer);
				this.status.ToBinaryStream(writer);
				this.syncTime.ToBinaryStream(writer);
				this.sampleCount.ToBinaryStream(writer);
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
				// Reads in the same sequence ToBinaryStream writes, since any shift would put each
				// later value into the wrong field.
				this.mode = (OutputMode)TrblSerializeRoot.ReadEnum<OutputMode>(reader);
				Globals.UnPack<TS32>(reader, out this.firstCounter);
				Globals.UnPack<TS32>(reader, out this.secondCounter);
				Globals.UnPack<TU8>(reader, out this.channel);
				Globals.UnPack<TS8>(reader, out this.status);
				Globals.UnPack<TSyncTime>(reader, out this.syncTime);
				Globals.UnPack<TU32>(reader, out this.sampleCount);
				// Set only after all seven reads succeed; on an exception the status becomes
				// Failed and the exception is rethrown, while the fields read before the failure
				// keep their new values.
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
