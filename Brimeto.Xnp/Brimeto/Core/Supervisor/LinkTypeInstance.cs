/*
 * Describes a link as a LinkTypes value plus an adapter name and an adapter description held as
 * wide strings, serialized as device value 0xFF0A. The wire layout is the enum, then the name,
 * then the description. ToBinaryStream and ParseBinaryStream both follow that order, and parsing
 * sets Parsed to Complete or Failed. Equals requires all three fields to match, and the operators
 * add null handling around Equals.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;

namespace Brimeto.Core.Supervisor
{
	/// <summary>
	/// Link Type Instance
	/// </summary>
	[Data]
	internal class LinkTypeInstance : DeviceValueType
    {
		/// <summary>link type</summary>
		private LinkTypes type;

		/// <summary>adapter name</summary>
		private TStringW adapterName;

		/// <summary>adapter description</summary>
		private TStringW adapterDescription;

		/// <summary>type id</summary>
		public const UInt16 TypeId = 0xFF0A;

		/// <summary>ctr</summary>
		public LinkTypeInstance()
        {
            // The default is Invalid with empty strings; the strings must not be null, because
            // Equals and ToBinaryStream call methods on them.
            type = LinkTypes.Invalid;
            adapterName = new TStringW();
            adapterDescription = new TStringW();
        }

		/// <summary>ctr</summary>
		public LinkTypeInstance(LinkTypes type, TStringW adapterName, TStringW adapterDescription)
		{
			// The arguments are stored as given, with no null check.
			this.type = type;
			this.adapterName = adapterName;
			this.adapterDescription = adapterDescription;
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

		/// <summary>adapter name</summary>
		public TStringW AdapterName
		{
			get
			{
				return adapterName;
			}
			set
			{
				adapterName = value;
			}
		}

		/// <summary>adapter description</summary>
		public TStringW AdapterDescription
		{
			get
			{
				return adapterDescription;
			}
			set
			{
				adapterDescription = value;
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
			if (obj == null)
				return false;
			
			// Objects of other runtime types fall back to the base comparison instead of being
			// rejected outright.
			if (obj.GetType() != typeof(LinkTypeInstance))
				return base.Equals(obj);
			
			LinkTypeInstance lti = (LinkTypeInstance)obj;
			
			if (!type.Equals(lti.type))
				return false;
			// Fields are compared in declaration order, and the first mismatch returns false.
			if (!adapterName.Equals(lti.adapterName))
				return false;
			if (!adapterDescription.Equals(lti.adapterDescription))
				return false;
			return true;
		}
		
		public static bool operator ==(LinkTypeInstance a, LinkTypeInstance b)
		{
			if ((object)a == null && (object)b == null)
				return true;
			if ((object)a == null || (object)b == null)
				return false;
			return a.Equals(b);
		}
		
		public static bool operator !=(LinkTypeInstance a, LinkTypeInstance b)
		{
			return !(a == b);
		}

		#region Brimeto.Types.Devices.DeviceValueType Members

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<LinkTypes>(type, writer);
				adapterName.ToBinaryStream(writer);
				adapterDescription.ToBinaryStream(writer);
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
				// Unlike the sibling types, this parse has no single-pass loop; the try block
				// alone sets Complete on success, or sets Failed before rethrowing.
				type = (LinkTypes)CalrivoSerializeRoot.ReadEnum<LinkTypes>(reader);
				Globals.UnPack(reader, out adapterName);
				Globals.UnPack(reader, out adapterDescription);
				Parsed = ParsedStatus.Complete;
			}
			catch (System.Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}
}
