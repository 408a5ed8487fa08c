/*
 * Defines the supervisor's events that come from the server. Each is a DeviceEventFromServer
 * subclass with its own function id, from 2 through 7, and interface id 255. Every event follows
 * the same pattern: a default constructor that fills fields with None or fresh values, a
 * constructor taking all fields, plain get/set properties, and a ToBinaryStream/ParseBinaryStream
 * pair that writes and reads the fields in one fixed order. Enum fields go through
 * TrblSerializeRoot.WriteEnum and ReadEnum, while composite fields serialize themselves and are
 * read back with Globals.UnPack. Parsing sets Parsed to Complete after the last field, or sets it
 * to Failed and then rethrows any exception.
 */
using System;
using Brimeto.Types.Devices;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Core.XnpProtocol;
using Brimeto.Core.XnpInternal;

namespace Brimeto.Core.Supervisor
{
	/// <summary>
	/// Carries an XnpHeader followed by a TBlob payload. The header always comes first on the wire.
	/// </summary>
	[DeviceEvent]
	internal class Log_Event : DeviceEventFromServer<Log_Event>
	{
		/// <summary>
		/// Same numeric value as GetDeviceInfo_Request.Id. This class is marked DeviceEvent rather
		/// than Request.
		/// </summary>
		public const byte Id = 2;

		#region Construction
		public Log_Event()
		{
			// Both fields start as new empty instances, so serializing a default-constructed event
			// has something to write.
			x_XnpHeadData = new XnpHeader();
			x_PayloadData = new TBlob();
		}
		public Log_Event(XnpHeader xnpHeadData, TBlob payloadData)
		{
			x_XnpHeadData = xnpHeadData;
			x_PayloadData = payloadData;
		}
		#endregion

		#region properties
		public Brimeto.Core.XnpProtocol.XnpHeader XnpHeadData
		{
			get { return x_XnpHeadData; }
			set { x_XnpHeadData = value; }

		}
		public Brimeto.Types.TBlob PayloadData
		{
			get { return x_PayloadData; }
			set { x_PayloadData = value; }

		}
		public override byte Func_Id { get { return Id; } }
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		public override string Func_Name { get { return "Log"; } }
		public override byte Func_InterfaceId { get { return 255; } }
		#endregion

		#region protocol ToBinaryStream, ParseBinaryStream
		/// <summary>
		/// The header is written before the payload, and ParseBinaryStream must read them in that
		/// same order.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				x_XnpHeadData.ToBinaryStream(writer);
				x_PayloadData.ToBinaryStream(writer);
				return;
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
				// UnPack assigns through its out parameter, so the objects created in the
				// constructor are replaced by the values read.
				Globals.UnPack(reader, out x_XnpHeadData);
				Globals.UnPack(reader, out x_PayloadData);
				Parsed = ParsedStatus.Complete;
				return;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion

		#region property fields
		private XnpHeader x_XnpHeadData;
		private Brimeto.Types.TBlob x_PayloadData;
		#endregion

	} // Log_Event

	/// <summary>
	/// Pairs a NetworkEventReason with the DeviceInfo it concerns.
	/// </summary>
	[DeviceEvent]
	internal class Network_Event : DeviceEventFromServer<Network_Event>
	{
		public const byte Id = 3;

		#region Construction
		public Network_Event()
		{
			// Reason starts at None and Device at a fresh DeviceInfo until a constructor argument
			// or a parse sets them.
			x_Reason = NetworkEventReason.None;
			x_Device = new DeviceInfo();
		}
		public Network_Event(NetworkEventReason reason, DeviceInfo device)
		{
			x_Reason = reason;
			x_Device = device;
		}
		#endregion

		#region properties
		public Brimeto.Core.Supervisor.NetworkEventReason Reason
		{
			get { return x_Reason; }
			set { x_Reason = value; }

		}
		public Brimeto.Core.Supervisor.DeviceInfo Device
		{
			get { return x_Device; }
			set { x_Device = value; }

		}
		public override byte Func_Id { get { return Id; } }
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		public override string Func_Name { get { return "Network"; } }
		public override byte Func_InterfaceId { get { return 255; } }
		#endregion

		#region protocol ToBinaryStream, ParseBinaryStream
		/// <summary>
		/// The reason enum precedes the device record. Reordering these two calls without also
		/// reordering the reads below breaks decoding.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				TrblSerializeRoot.WriteEnum<NetworkEventReason>(x_Reason, writer);
				x_Device.ToBinaryStream(writer);
				return;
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
				// The enum is read first, mirroring WriteEnum in ToBinaryStream, and only then is
				// the DeviceInfo unpacked from the bytes that follow.
				x_Reason = (NetworkEventReason)TrblSerializeRoot.ReadEnum<NetworkEventReason>(reader);
				Globals.UnPack(reader, out x_Device);
				Parsed = ParsedStatus.Complete;
				return;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion

		#region property fields
		private NetworkEventReason x_Reason;
		private DeviceInfo x_Device;
		#endregion

	} // Network_Event

	/// <summary>
	/// Its only payload is one ServerEventReason, so the wire form is that single enum as WriteEnum
	/// encodes it.
	/// </summary>
	[DeviceEvent]
	internal class Server_Event : DeviceEventFromServer<Server_Event>
	{
		public const byte Id = 4;

		#region Construction
		public Server_Event()
		{
			// None is the value a freshly built event reports until Reason is set or parsed.
			x_Reason = ServerEventReason.None;
		}
		public Server_Event(ServerEventReason reason)
		{
			x_Reason = reason;
		}
		#endregion

		#region properties
		public Brimeto.Core.Supervisor.ServerEventReason Reason
		{
			get { return x_Reason; }
			set { x_Reason = value; }

		}
		public override byte Func_Id { get { return Id; } }
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		public override string Func_Name { get { return "Server"; } }
		public override byte Func_InterfaceId { get { return 255; } }
		#endregion

		#region protocol ToBinaryStream, ParseBinaryStream
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				TrblSerializeRoot.WriteEnum<ServerEventReason>(x_Reason, writer);
				return;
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
				// Reading one enum is the whole parse. Parsed is set to Complete right after it,
				// or to Failed if ReadEnum throws.
				x_Reason = (ServerEventReason)TrblSerializeRoot.ReadEnum<ServerEventReason>(reader);
				Parsed = ParsedStatus.Complete;
				return;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion

		#region property fields
		private ServerEventReason x_Reason;
		#endregion

	} // Server_Event

	/// <summary>
	/// Records a transition as a from-state, a to-state and a reason.
	/// </summary>
	[DeviceEvent]
	internal class StateChange_Event : DeviceEventFromServer<StateChange_Event>
	{
		public const byte Id = 5;

		#region Construction
		public StateChange_Event()
		{
			// All three fields start at their None values, so an unset event reads as a
			// None-to-None transition.
			x_FromState = StateId.None;
			x_ToState = StateId.None;
			x_Reason = StateChangeEventReason.None;
		}
		public StateChange_Event(StateId fromState, StateId toState, StateChangeEventReason reason)
		{
			x_FromState = fromState;
			x_ToState = toState;
			x_Reason = reason;
		}
		#endregion

		#region properties
		public Brimeto.Core.Supervisor.StateId FromState
		{
			get { return x_FromState; }
			set { x_FromState = value; }

		}
		public Brimeto.Core.Supervisor.StateId ToState
		{
			get { return x_ToState; }
			set { x_ToState = value; }

		}
		public Brimeto.Core.Supervisor.StateChangeEventReason Reason
		{
			get { return x_Reason; }
			set { x_Reason = value; }

		}
		public override byte Func_Id { get { return Id; } }
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		public override string Func_Name { get { return "StateChange"; } }
		public override byte Func_InterfaceId { get { return 255; } }
		#endregion

		#region protocol ToBinaryStream, ParseBinaryStream
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Both states share the StateId type and are written from-then-to. Swapping the
				// two calls here or in ParseBinaryStream would silently reverse every decoded
				// transition, because neither side can tell them apart by type.
				TrblSerializeRoot.WriteEnum<StateId>(x_FromState, writer);
				TrblSerializeRoot.WriteEnum<StateId>(x_ToState, writer);
				TrblSerializeRoot.WriteEnum<StateChangeEventReason>(x_Reason, writer);
				return;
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
				// The reads follow the write order exactly: from-state, to-state, then reason.
				x_FromState = (StateId)TrblSerializeRoot.ReadEnum<StateId>(reader);
				x_ToState = (StateId)TrblSerializeRoot.ReadEnum<StateId>(reader);
				x_Reason = (StateChangeEventReason)TrblSerializeRoot.ReadEnum<StateChangeEventReason>(reader);
				Parsed = ParsedStatus.Complete;
				return;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion

		#region property fields
		private StateId x_FromState;
		private StateId x_ToState;
		private StateChangeEventReason x_Reason;
		#endregion

	} // StateChange_Event

	/// <summary>
	/// Same layout as Network_Event, with a reason enum followed by a DeviceInfo. It differs in
	/// enum type (SessionEventReason) and in Func_Id (6 rather than 3).
	/// </summary>
	[DeviceEvent]
	internal class Session_Event : DeviceEventFromServer<Session_Event>
	{
		public const byte Id = 6;

		#region Construction
		public Session_Event()
		{
			x_Reason = SessionEventReason.None;
			x_Device = new DeviceInfo();
		}
		public Session_Event(SessionEventReason reason, DeviceInfo device)
		{
			x_Reason = reason;
			x_Device = device;
		}
		#endregion

		#region properties
		public Brimeto.Core.Supervisor.SessionEventReason Reason
		{
			get { return x_Reason; }
			set { x_Reason = value; }

		}
		public Brimeto.Core.Supervisor.DeviceInfo Device
		{
			get { return x_Device; }
			set { x_Device = value; }

		}
		public override byte Func_Id { get { return Id; } }
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		public override string Func_Name { get { return "Session"; } }
		public override byte Func_InterfaceId { get { return 255; } }
		#endregion

		#region protocol ToBinaryStream, ParseBinaryStream
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The reason is written before the device, matching the read order in
				// ParseBinaryStream.
				TrblSerializeRoot.WriteEnum<SessionEventReason>(x_Reason, writer);
				x_Device.ToBinaryStream(writer);
				return;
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
				// The enum is read first, then UnPack replaces x_Device with the DeviceInfo that
				// follows in the stream.
				x_Reason = (SessionEventReason)TrblSerializeRoot.ReadEnum<SessionEventReason>(reader);
				Globals.UnPack(reader, out x_Device);
				Parsed = ParsedStatus.Complete;
				return;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion

		#region property fields
		private SessionEventReason x_Reason;
		private DeviceInfo x_Device;
		#endregion

	} // Session_Event

	/// <summary>
	/// Four fields interleave enums and composites on the wire: power state, DeviceInfo, reason,
	/// then the TBool flag.
	/// </summary>
	[DeviceEvent]
	internal class DeviceStateChange_Event : DeviceEventFromServer<DeviceStateChange_Event>
	{
		public const byte Id = 7;

		#region Construction
		public DeviceStateChange_Event()
		{
			// The enum fields start at None and the composite fields at new instances, so every
			// field has a value to serialize.
			x_ToState = Brimeto.Core.XnpInternal.DevicePowerState.None;
			x_Device=new DeviceInfo();
			x_Reason=DeviceStateChangeEventReason.None;
			x_ToSupervisorStateFlag=new TBool();
		}
		/// <summary>
		/// Arguments are stored as given, with no checks. A caller can pass any combination of
		/// power state, reason and flag.
		/// </summary>
		public DeviceStateChange_Event(Brimeto.Core.XnpInternal.DevicePowerState toState, DeviceInfo device, DeviceStateChangeEventReason reason, TBool toSupervisorStateFlag)
		{
			x_ToState = toState;
			x_Device = device;
			x_Reason = reason;
			x_ToSupervisorStateFlag = toSupervisorStateFlag;
		}
		#endregion

		#region properties
		public Brimeto.Core.XnpInternal.DevicePowerState ToState
		{
			get { return x_ToState; }
			set { x_ToState = value; }

		}
		public Brimeto.Core.Supervisor.DeviceInfo Device
		{
			get { return x_Device; }
			set { x_Device = value; }

		}
		public Brimeto.Core.Supervisor.DeviceStateChangeEventReason Reason
		{
			get { return x_Reason; }
			set { x_Reason = value; }

		}
		public Brimeto.Types.TBool ToSupervisorStateFlag
		{
			get { return x_ToSupervisorStateFlag; }
			set { x_ToSupervisorStateFlag = value; }

		}
		public override byte Func_Id { get { return Id; } }
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		public override string Func_Name { get { return "DeviceStateChange"; } }
		public override byte Func_InterfaceId { get { return 255; } }
		#endregion

		#region protocol ToBinaryStream, ParseBinaryStream
		/// <summary>
		/// Order is ToState, Device, Reason, ToSupervisorStateFlag. Each enum goes through
		/// WriteEnum and each composite writes itself.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				TrblSerializeRoot.WriteEnum<DevicePowerState>(x_ToState, writer);
				x_Device.ToBinaryStream(writer);
				TrblSerializeRoot.WriteEnum<DeviceStateChangeEventReason>(x_Reason, writer);
				x_ToSupervisorStateFlag.ToBinaryStream(writer);
				return;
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
				// Each read call matches the write call used for the same field in ToBinaryStream:
				// ReadEnum for the two enums and UnPack for the DeviceInfo and TBool.
				x_ToState = (DevicePowerState)TrblSerializeRoot.ReadEnum<DevicePowerState>(reader);
				Globals.UnPack(reader, out x_Device);
				x_Reason = (DeviceStateChangeEventReason)TrblSerializeRoot.ReadEnum<DeviceStateChangeEventReason>(reader);
				Globals.UnPack(reader, out x_ToSupervisorStateFlag);
				Parsed = ParsedStatus.Complete;
			}
			catch (System.Exception)
			{
				// A failure at any of the four reads lands here, and fields read before it keep
				// their new values.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion

		#region property fields
		private DevicePowerState x_ToState;
		private DeviceInfo x_Device;
		private DeviceStateChangeEventReason x_Reason;
		private TBool x_ToSupervisorStateFlag;
		#endregion

	} // DeviceStateChange_Event
}
