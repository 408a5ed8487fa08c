/*
 * Defines the wire records and server events of the internal interface. There are two data
 * records: a unit's sync time with a status and a description, and a firmware part's name, id and
 * version. There are four events, and each reports interface id 1. Every type writes its fields to
 * a BinaryWriter in declaration order and reads them back in that same order through
 * Globals.UnPack or the CalrivoSerializeRoot enum helpers, so each write and parse pair must
 * change together. Parsing sets the inherited Parsed flag to Complete after the last field, or to
 * Failed before rethrowing. MyCurrentSystemTime_Event carries UnitSyncTime records inside a
 * TArray.
 */
namespace Brimeto.Core.XnpInternal
{
	using System;
	using System.IO;
	using Brimeto.Types;
	using Brimeto.Core;
	using Brimeto.Core.CommonTypes;
	using Brimeto.Core.XnpInternal;
	using System.CodeDom;
	using System.ComponentModel;
	using System.IO;
	using Brimeto.Types.Devices;
	using Brimeto.Types.Properties;
	
	#region Structure UnitSyncTime
	/// <summary>
	/// Record pairing a TSyncTime with a SyncStatus and a TStringA description. A default instance
	/// holds new empty field objects and status Off.
	/// </summary>
	[Brimeto.Types.Data]
	internal class UnitSyncTime : Brimeto.Types.Devices.DeviceValueType
	{
		#region Private Members
		private Brimeto.Core.CommonTypes.TSyncTime m_Time;
		
		private SyncStatus m_Status;
		
		private Brimeto.Types.TStringA m_UnitDescription;
		#endregion
		#region Construction
		public UnitSyncTime()
		{
			
			m_Time = new Brimeto.Core.CommonTypes.TSyncTime();
			
			m_Status = SyncStatus.Off;
			
			m_UnitDescription = new Brimeto.Types.TStringA();
		} 
		
		/// <summary>
		/// Assigns the arguments as given, with no null checks.
		/// </summary>
		public UnitSyncTime(Brimeto.Core.CommonTypes.TSyncTime time,SyncStatus status,Brimeto.Types.TStringA unitDescription)
		{
			m_Time = time;
			
			m_Status = status;
			
			m_UnitDescription = unitDescription;
		}
		
		#endregion
		
		#region properties
		public Brimeto.Core.CommonTypes.TSyncTime Time
		{
			get
			{
				return this.m_Time;
			}
			set
			{
				this.m_Time = value;
			}
		}
		
		public SyncStatus Status
		{
			get
			{
				return this.m_Status;
			}
			set
			{
				this.m_Status = value;
			}
		}
		
		public Brimeto.Types.TStringA UnitDescription
		{
			get
			{
				return this.m_UnitDescription;
			}
			set
			{
				this.m_UnitDescription = value;
			}
		}
		#endregion
		
		/// <summary>
		/// Type_Id returns this constant through the inherited property, so the base type can
		/// report which record it holds.
		/// </summary>
		public const UInt16 TypeId = 257;
		public override UInt16 Type_Id
		{
			get { return TypeId; }
		}
		/// <summary>
		/// A constant hash stays consistent with the field-by-field Equals even after fields change
		/// through the setters.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
        /// <summary>
        /// Only an object of exactly this type, not a subclass, gets the field comparison, which
        /// stops at the first differing field. Any other object falls through to base.Equals.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
		    if(obj == null) 
			    return false;
			
			if (obj.GetType() == typeof(UnitSyncTime))
			{
				UnitSyncTime rhs = (UnitSyncTime) obj;
			
				if(!this.m_Time.Equals(rhs.m_Time))
				return false;
				
				if(!this.m_Status.Equals(rhs.m_Status))
				return false;
				
				if(!this.m_UnitDescription.Equals(rhs.m_UnitDescription))
				return false;
				
				return true;
			}
			
			return base.Equals (obj);
        }
		/// <summary>
		/// Both operands are cast to object so the null checks do not call this operator again. A
		/// non-null pair is settled by Equals.
		/// </summary>
		public static bool operator == (UnitSyncTime a, UnitSyncTime b)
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
		
		public static bool operator != (UnitSyncTime a, UnitSyncTime b)
		{
		    return !(a == b);
		}

		
		/// <summary>
		/// Writes time, then status, then description. ParseBinaryStream must read in the same
		/// order or every later field is misread. The catch rethrows unchanged, keeping the
		/// original stack trace.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer) 
		{
			try
			{
				
					//Class
					m_Time.ToBinaryStream(writer);
				
				//Enum
				CalrivoSerializeRoot.WriteEnum<SyncStatus>(this.m_Status,writer);
				
					//BaseType
					m_UnitDescription.ToBinaryStream(writer);
				
			}
			catch (System.Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Reads time, status and description in the order ToBinaryStream writes them. The status
		/// goes through the Status setter, which only assigns the field.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				
					//Class
					Brimeto.Types.Globals.UnPack(reader, out m_Time );
				
				//Enum
				Status = (SyncStatus)CalrivoSerializeRoot.ReadEnum<SyncStatus>(reader);
				
					//BaseType
					Brimeto.Types.Globals.UnPack(reader, out m_UnitDescription );
				
				// Reached only when all three fields were read without an exception.
				Parsed = ParsedStatus.Complete;
			}
			catch (System.Exception)
			{
				// A failure on any field marks the whole record Failed, although fields read
				// before it have already been replaced. The exception then propagates to the
				// caller.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
	
	#endregion
	
	#region Structure FirmwarePart
	/// <summary>
	/// Record for one firmware part: a TStringA name, a TU32 id and a VersionNumber. The default
	/// constructor gives each field a new empty object.
	/// </summary>
	[Brimeto.Types.Data]
	internal class FirmwarePart : Brimeto.Types.Devices.DeviceValueType
	{
		#region Private Members
		private Brimeto.Types.TStringA m_Name;
		
		private Brimeto.Types.TU32 m_PartId;
		
		private Brimeto.Core.CommonTypes.VersionNumber m_Version;
		#endregion
		#region Construction
		public FirmwarePart()
		{
			
			m_Name = new Brimeto.Types.TStringA();
			
			m_PartId = new Brimeto.Types.TU32();
			
			m_Version = new Brimeto.Core.CommonTypes.VersionNumber();
		} 
		
		public FirmwarePart(Brimeto.Types.TStringA name,Brimeto.Types.TU32 partId,Brimeto.Core.CommonTypes.VersionNumber version)
		{
			m_Name = name;
			
			m_PartId = partId;
			
			m_Version = version;
		}
		
		#endregion
		
		#region properties
		public Brimeto.Types.TStringA Name
		{
			get
			{
				return this.m_Name;
			}
			set
			{
				this.m_Name = value;
			}
		}
		
		public Brimeto.Types.TU32 PartId
		{
			get
			{
				return this.m_PartId;
			}
			set
			{
				this.m_PartId = value;
			}
		}
		
		public Brimeto.Core.CommonTypes.VersionNumber Version
		{
			get
			{
				return this.m_Version;
			}
			set
			{
				this.m_Version = value;
			}
		}
		#endregion
		
		/// <summary>
		/// Type_Id returns this constant through the inherited property.
		/// </summary>
		public const UInt16 TypeId = 258;
		public override UInt16 Type_Id
		{
			get { return TypeId; }
		}
		/// <summary>
		/// A constant hash keeps hashing consistent with Equals whatever the field values are.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
        /// <summary>
        /// Compares name, part id and version only when obj is exactly a FirmwarePart. Subclasses
        /// and other types go to base.Equals.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
		    if(obj == null) 
			    return false;
			
			if (obj.GetType() == typeof(FirmwarePart))
			{
				FirmwarePart rhs = (FirmwarePart) obj;
			
				if(!this.m_Name.Equals(rhs.m_Name))
				return false;
				
				if(!this.m_PartId.Equals(rhs.m_PartId))
				return false;
				
				if(!this.m_Version.Equals(rhs.m_Version))
				return false;
				
				return true;
			}
			
			return base.Equals (obj);
        }
		public static bool operator == (FirmwarePart a, FirmwarePart b)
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
		
		public static bool operator != (FirmwarePart a, FirmwarePart b)
		{
		    return !(a == b);
		}

		
		/// <summary>
		/// Field order here is name, part id, version, and ParseBinaryStream depends on it.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer) 
		{
			try
			{
				
					//BaseType
					m_Name.ToBinaryStream(writer);
				
			
					//BaseType
					m_PartId.ToBinaryStream(writer);
				
			
					//Class
					m_Version.ToBinaryStream(writer);
				
				
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Unpacks name, part id and version in write order. Any exception leaves Parsed as Failed
		/// and is rethrown.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out m_Name);
				Globals.UnPack(reader, out m_PartId);
				Globals.UnPack(reader, out m_Version);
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
	
	#region Event PowerStateReached
	/// <summary>
	/// Server event whose only payload is a DevicePowerState, None by default. The generic argument
	/// is the event class itself.
	/// </summary>
	[Brimeto.Types.DeviceEvent]
	internal class PowerStateReached_Event : Brimeto.Types.Devices.DeviceEventFromServer<PowerStateReached_Event>
	{
		#region Private Members
		private DevicePowerState m_DevicePowerState;
		#endregion
		#region Construction
		public PowerStateReached_Event ()
		{
			
			m_DevicePowerState = DevicePowerState.None;
		}
		
		public PowerStateReached_Event (DevicePowerState devicePowerState)
		{
		m_DevicePowerState = devicePowerState;
		}
		#endregion
		
		#region public properties
		public DevicePowerState DevicePowerState
		{
			get
			{
				return this.m_DevicePowerState;
			}
			set
			{
				this.m_DevicePowerState = value;
			}
		}
		#endregion
		
		/// <summary>
		/// Func_Id returns this constant.
		/// </summary>
		public const byte Id = 112;
		public override byte Func_Id
		{
			get { return Id; }
		}
		/// <summary>
		/// The DefaultValue attribute matches the value the getter always returns.
		/// </summary>
		[DefaultValue (false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		
		public override string Func_Name
		{
			get {return "PowerStateReached";}
		}
		/// <summary>
		/// All four events here report interface 1.
		/// </summary>
		public override byte Func_InterfaceId
		{
			get {return 1;}
		}

		/// <summary>
		/// The payload is just the enum, written through CalrivoSerializeRoot.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				//Enum
				CalrivoSerializeRoot.WriteEnum<DevicePowerState>(this.m_DevicePowerState,writer);
			
			}
			catch (System.Exception)
			{
				throw;
			}

		}
		
		/// <summary>
		/// Reads the single enum value back through the DevicePowerState setter, then marks the
		/// event Complete.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try 
			{
				//Enum
				DevicePowerState = (DevicePowerState)CalrivoSerializeRoot.ReadEnum<DevicePowerState>(reader);
				
			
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
	
	#region Event CapabilitiesChanged
	/// <summary>
	/// Event with no payload fields. Only its ids and name identify it.
	/// </summary>
	[Brimeto.Types.DeviceEvent]
	internal class CapabilitiesChanged_Event : Brimeto.Types.Devices.DeviceEventFromServer<CapabilitiesChanged_Event>
	{
		#region Construction
		public CapabilitiesChanged_Event ()
		{
			
		}
		#endregion
		
		public const byte Id = 113;
		public override byte Func_Id
		{
			get { return Id; }
		}
		[DefaultValue (false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		
		public override string Func_Name
		{
			get {return "CapabilitiesChanged";}
		}
		public override byte Func_InterfaceId
		{
			get {return 1;}
		}

		/// <summary>
		/// Writes nothing, so the event's payload is empty.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
		}
		
		/// <summary>
		/// With no fields to read, the method only marks the event Complete.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try 
			{
				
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
	
	#region Event MyCurrentSystemTime
	/// <summary>
	/// Server event carrying an array of UnitSyncTime records, empty by default.
	/// </summary>
	[Brimeto.Types.DeviceEvent]
	internal class MyCurrentSystemTime_Event : Brimeto.Types.Devices.DeviceEventFromServer<MyCurrentSystemTime_Event>
	{
		#region Private Members
		private Brimeto.Types.TArray<UnitSyncTime> m_Unit;
		#endregion
		#region Construction
		public MyCurrentSystemTime_Event ()
		{
			
			m_Unit = new Brimeto.Types.TArray<UnitSyncTime>();
		}
		
		public MyCurrentSystemTime_Event (Brimeto.Types.TArray<UnitSyncTime> unit)
		{
		m_Unit = unit;
		}
		#endregion
		
		#region public properties
		/// <summary>
		/// Converts between the stored TArray and a plain array through the explicit casts that
		/// TArray provides.
		/// </summary>
		public UnitSyncTime[] Unit
		{
			get
			{
				return (UnitSyncTime[])this.m_Unit;
			}
			set
			{
				this.m_Unit = (Brimeto.Types.TArray<UnitSyncTime>)value;
			}
		}
		#endregion
		
		public const byte Id = 115;
		public override byte Func_Id
		{
			get { return Id; }
		}
		[DefaultValue (false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		
		public override string Func_Name
		{
			get {return "MyCurrentSystemTime";}
		}
		public override byte Func_InterfaceId
		{
			get {return 1;}
		}

		/// <summary>
		/// The whole array, records included, is written by TArray's own ToBinaryStream.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				//Array
				m_Unit.ToBinaryStream(writer);
			
			}
			catch (System.Exception)
			{
				throw;
			}

		}
		
		/// <summary>
		/// Unpacks the array in one call, then marks the event Complete, or Failed if unpacking
		/// throws.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try 
			{
				//Array
				Brimeto.Types.Globals.UnPack(reader, out m_Unit );
			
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
	
	#region Event MaintenanceServiceNeeded
	/// <summary>
	/// Event with no payload. Its Func_Id and Func_InterfaceId are both 1.
	/// </summary>
	[Brimeto.Types.DeviceEvent]
	internal class MaintenanceServiceNeeded_Event : Brimeto.Types.Devices.DeviceEventFromServer<MaintenanceServiceNeeded_Event>
	{
		#region Construction
		public MaintenanceServiceNeeded_Event ()
		{
			
		}
		#endregion
		
		public const byte Id = 1;
		public override byte Func_Id
		{
			get { return Id; }
		}
		[DefaultValue (false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		
		public override string Func_Name
		{
			get {return "MaintenanceServiceNeeded";}
		}
		public override byte Func_InterfaceId
		{
			get {return 1;}
		}

		/// <summary>
		/// Writes nothing, matching the empty parse below.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
		}
		
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try 
			{
				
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
