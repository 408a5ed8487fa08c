/*
 * Defines two serializable records: an error with a byte code and a string, and a protocol version
 * with a string tag and a 16-bit number. Each writes its fields to a BinaryWriter in declaration
 * order and reads them back in that order through Globals.UnPack. It sets the inherited Parsed
 * flag to Complete after the last field, or to Failed before rethrowing. Equality compares fields
 * only against an object of exactly the same type, and the hash is a constant.
 */
namespace Brimeto.Core.XnpProtocol
{
	using System;
	using System.IO;
	using Brimeto.Types;
	using Brimeto.Core;
	using Brimeto.Core.CommonTypes;
	using Brimeto.Core.XnpInternal;
	using System.CodeDom;
	using System.IO;
	using Brimeto.Types.Devices;
	using Brimeto.Types.Properties;
	
	#region Structure GenericError
	/// <summary>
	/// Error record holding a TU8 code and a TStringA text. The default constructor gives both
	/// fields new empty objects.
	/// </summary>
	[Brimeto.Types.Data]
	internal class GenericError : Brimeto.Types.Devices.DeviceValueType
	{
		#region Private Members
		private Brimeto.Types.TU8 m_ErrorCode;
		
		private Brimeto.Types.TStringA m_ErrorString;
		#endregion
		#region Construction
		public GenericError()
		{
			
			m_ErrorCode = new Brimeto.Types.TU8();
			
			m_ErrorString = new Brimeto.Types.TStringA();
		} 
		
		public GenericError(Brimeto.Types.TU8 errorCode,Brimeto.Types.TStringA errorString)
		{
			m_ErrorCode = errorCode;
			
			m_ErrorString = errorString;
		}
		
		#endregion
		
		#region properties
		public Brimeto.Types.TU8 ErrorCode
		{
			get
			{
				return this.m_ErrorCode;
			}
			set
			{
				this.m_ErrorCode = value;
			}
		}
		
		public Brimeto.Types.TStringA ErrorString
		{
			get
			{
				return this.m_ErrorString;
			}
			set
			{
				this.m_ErrorString = value;
			}
		}
		#endregion
		
		/// <summary>
		/// Type_Id returns this constant through the inherited property.
		/// </summary>
		public const UInt16 TypeId = 56178;
		public override UInt16 Type_Id
		{
			get { return TypeId; }
		}
		/// <summary>
		/// A constant hash never disagrees with the field-based Equals, even after setters change
		/// the fields.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
        /// <summary>
        /// Only an exact GenericError is compared field by field, code first, then text. Anything
        /// else goes to base.Equals.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
		    if(obj == null) 
			    return false;
			
			if (obj.GetType() == typeof(GenericError))
			{
				GenericError rhs = (GenericError) obj;
			
				if(!this.m_ErrorCode.Equals(rhs.m_ErrorCode))
				return false;
				
				if(!this.m_ErrorString.Equals(rhs.m_ErrorString))
				return false;
				
				return true;
			}
			
			return base.Equals (obj);
        }
		/// <summary>
		/// Casting to object keeps the null checks from recursing into this operator.
		/// </summary>
		public static bool operator == (GenericError a, GenericError b)
		{
			// If both are null, or both are same instance, return true.
			if (System.Object.ReferenceEquals(a, b))
			{
			    return true;
			}
			
			// If one is null, but not both, return false.
			if (((object) a == null) || ((object) b == null))
			{
			    return false;
			}
			
			return a.Equals (b);
		} 
		
		public static bool operator != (GenericError a, GenericError b)
		{
		    return !(a == b);
		}

		
		/// <summary>
		/// Code is written before text. ParseBinaryStream reads in the same order.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer) 
		{
			try
			{
				
					//BaseType
					m_ErrorCode.ToBinaryStream(writer);
				
			
					//BaseType
					m_ErrorString.ToBinaryStream(writer);
				
				
			}
			catch (System.Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Unpacks the code, then the text, mirroring ToBinaryStream.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				
					//BaseType
					Brimeto.Types.Globals.UnPack(reader, out m_ErrorCode );
				
			
					//BaseType
					Brimeto.Types.Globals.UnPack(reader, out m_ErrorString );
				
				
				Parsed = ParsedStatus.Complete;
			}
			catch (System.Exception)
			{
				// The record is marked Failed even if the code was already read, then the
				// exception propagates.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
	
	#endregion
	
	#region Structure ProtocolVersion
	/// <summary>
	/// Version record holding a TStringA tag and a TU16 number. The default constructor gives both
	/// fields new empty objects.
	/// </summary>
	[Brimeto.Types.Data]
	internal class ProtocolVersion : Brimeto.Types.Devices.DeviceValueType
	{
		#region Private Members
		private Brimeto.Types.TStringA m_VersionTypeTag;
		
		private Brimeto.Types.TU16 m_VersionNumberId;
		#endregion
		#region Construction
		public ProtocolVersion()
		{
			
			m_VersionTypeTag = new Brimeto.Types.TStringA();
			
			m_VersionNumberId = new Brimeto.Types.TU16();
		} 
		
		public ProtocolVersion(Brimeto.Types.TStringA versionTypeTag,Brimeto.Types.TU16 versionNumberId)
		{
			m_VersionTypeTag = versionTypeTag;
			
			m_VersionNumberId = versionNumberId;
		}
		
		#endregion
		
		#region properties
		public Brimeto.Types.TStringA VersionTypeTag
		{
			get
			{
				return this.m_VersionTypeTag;
			}
			set
			{
				this.m_VersionTypeTag = value;
			}
		}
		
		public Brimeto.Types.TU16 VersionNumberId
		{
			get
			{
				return this.m_VersionNumberId;
			}
			set
			{
				this.m_VersionNumberId = value;
			}
		}
		#endregion
		
		public const UInt16 TypeId = 45267;
		public override UInt16 Type_Id
		{
			get { return TypeId; }
		}
		public override int GetHashCode()
		{
			return 0;
		}
        /// <summary>
        /// Tag and number are compared only against an exact ProtocolVersion. Other types go to
        /// base.Equals.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
		    if(obj == null) 
			    return false;
			
			if (obj.GetType() == typeof(ProtocolVersion))
			{
				ProtocolVersion rhs = (ProtocolVersion) obj;
			
				if(!this.m_VersionTypeTag.Equals(rhs.m_VersionTypeTag))
				return false;
				
				if(!this.m_VersionNumberId.Equals(rhs.m_VersionNumberId))
				return false;
				
				return true;
			}
			
			return base.Equals (obj);
        }
		public static bool operator == (ProtocolVersion a, ProtocolVersion b)
		{
			// If both are null, or both are same instance, return true.
			if (System.Object.ReferenceEquals(a, b))
			{
			    return true;
			}
			
			// If one is null, but not both, return false.
			if (((object) a == null) || ((object) b == null))
			{
			    return false;
			}
			
			return a.Equals (b);
		} 
		
		public static bool operator != (ProtocolVersion a, ProtocolVersion b)
		{
		    return !(a == b);
		}

		
		/// <summary>
		/// Writes the tag, then the number. The parse below depends on this order.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer) 
		{
			try
			{
				
					//BaseType
					m_VersionTypeTag.ToBinaryStream(writer);
				
			
					//BaseType
					m_VersionNumberId.ToBinaryStream(writer);
				
				
			}
			catch (System.Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Reads the tag, then the number, and sets Parsed to Complete or Failed as in the other
		/// records.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				
					//BaseType
					Brimeto.Types.Globals.UnPack(reader, out m_VersionTypeTag );
				
			
					//BaseType
					Brimeto.Types.Globals.UnPack(reader, out m_VersionNumberId );
				
				
				Parsed = ParsedStatus.Complete;
			}
			catch (System.Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
	
	#endregion
}
