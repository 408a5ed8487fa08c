/*
 * Holds two TSyncTime values, start and end, plus a SyncSource value, as a device data value with
 * type code 2818. Serialization writes start, end and then the source enum, and parsing reads them
 * back in that order, marking the inherited Parsed status Success or Failed. Equality compares all
 * three fields.
 */
using System;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[Data]
	internal class SyncTimeRecord : DeviceValueType
	{
		private TSyncTime start;

		private TSyncTime end;

		private SyncSource source;

		public const ushort TypeCode = 2818;

		public SyncTimeRecord()
		{
			this.start = new TSyncTime();
			this.end = new TSyncTime();
			// source starts at the zero value of SyncSource, whether or not that value is a named
			// member.
			this.source = (SyncSource)0U;
		}

		public SyncTimeRecord(TSyncTime start, TSyncTime end, SyncSource source)
		{
			this.start = start;
			this.end = end;
			this.source = source;
		}

		public TSyncTime Start
		{
			get
			{
				return this.start;
			}
			set
			{
				this.start = value;
			}
		}

		public TSyncTime End
		{
			get
			{
				return this.end;
			}
			set
			{
				this.end = value;
			}
		}

		public SyncSource Source
		{
			get
			{
				return this.source;
			}
			set
			{
				this.source = value;
			}
		}

		public override ushort Type_Id
		{
			get
			{
				return 2818;
			}
		}

		/// <summary>
		/// Constant for all instances, consistent with Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if (obj.GetType() != typeof(SyncTimeRecord))
			{
				result = base.Equals(obj);
			}
			else
			{
				SyncTimeRecord other = (SyncTimeRecord)obj;
				// start is checked first, then end; source decides the result only when both times
				// match.
				if (!this.start.Equals(other.start))
				{
					result = false;
				}
				else if (!this.end.Equals(other.end))
				{
					result = false;
				}
				else
				{
					result = this.source.Equals(other.source);
				}
			}
			return result;
		}

		public static bool operator ==(SyncTimeRecord left, SyncTimeRecord right)
		{
			// Casting to object stops the null check from recursing into this operator; null
			// equals only null.
			if ((object)left == null)
			{
				return (object)right == null;
			}
			return left.Equals(right);
		}

		public static bool operator !=(SyncTimeRecord left, SyncTimeRecord right)
		{
			return !(left == right);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.start.ToBinaryStream(writer);
				this.end.ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<SyncSource>(this.source, writer);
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
				// Both times are unpacked with Globals.UnPack and the enum is read last, mirroring
				// ToBinaryStream.
				Globals.UnPack<TSyncTime>(reader, out this.start);
				Globals.UnPack<TSyncTime>(reader, out this.end);
				this.source = (SyncSource)CalrivoSerializeRoot.ReadEnum<SyncSource>(reader);
				base.Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
