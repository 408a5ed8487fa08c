/*
 * Wraps a single LinkTypes value as a device value with type id 0xFF09, so it can be serialized
 * and compared like the other supervisor value types. Its binary form is just the enum, written by
 * WriteEnum and read back by ReadEnum.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;

namespace Brimeto.Core.Supervisor
{
	/// <summary>
	/// LED device link type wrapper
	/// </summary>
	[Data]
	internal class LinkTypeWrap : DeviceValueType
    {
		/// <summary>link type</summary>
		private LinkTypes type;

		/// <summary>type id</summary>
		public const UInt16 TypeId = 0xFF09;

		/// <summary>ctr</summary>
		public LinkTypeWrap()
        {
            // The type defaults to LinkTypes.Invalid until one is assigned or parsed.
            type = LinkTypes.Invalid;
        }

		/// <summary>ctr</summary>
		public LinkTypeWrap(LinkTypes type)
		{
			this.type = type;
		}

		/// <summary>Link type</summary>
		public LinkTypes Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

		#region Brimeto.Types.Devices.DeviceValueType Members

		public override UInt16 Type_Id
		{
			get { return TypeId; }
		}

		#endregion

		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			LinkTypeWrap lt;
			
			if (obj == null)
				return false;
			
			if (obj.GetType() != typeof(LinkTypeWrap))
				return base.Equals(obj);
			
			lt = (LinkTypeWrap)obj;
			
			// Only the link type decides equality, since it is the sole field.
			if (!type.Equals(lt.type))
				return false;
			return true;
		}
		
		public static bool operator ==(LinkTypeWrap a, LinkTypeWrap b)
		{
			// Two nulls count as equal and a single null as unequal; the object casts keep these
			// checks from calling this operator again.
			if ((object)a == null && (object)b == null)
				return true;
			if ((object)a == null || (object)b == null)
				return false;
			return a.Equals(b);
		}
		
		public static bool operator !=(LinkTypeWrap a, LinkTypeWrap b)
		{
			return !(a == b);
		}
		
		#region Brimeto.Types.Devices.DeviceValueType Members

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<LinkTypes>(type, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			do
			{
				try
				{
					type = (LinkTypes)CalrivoSerializeRoot.ReadEnum<LinkTypes>(reader);
					Parsed = ParsedStatus.Complete;
					// This leaves the single-pass loop at once; falling through to while(false)
					// would end it the same way.
					break;
				}
				catch (Exception)
				{
					 Parsed = ParsedStatus.Failed;
					 throw;
				}
			} while (false);
		}  
		#endregion
    }
}
