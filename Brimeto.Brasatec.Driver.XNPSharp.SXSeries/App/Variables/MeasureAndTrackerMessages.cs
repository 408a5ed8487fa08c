/*
 * Request and response messages for device interface 5 that start and stop a measurement and a
 * tracker, choose a target mode and configure false-target rejection. Each class reports
 * Func_InterfaceId 5 and a Func_Id equal to its MessageId constant. A response shares both values
 * and its Func_Name with its request, and differs in its attribute and base class. ToBinaryStream
 * writes exactly the fields that ParseBinaryStream reads back, in the same order. Every parse ends
 * by setting Parsed to Done, or to CorruptData before rethrowing when a read fails.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	/// <summary>
	/// StartMeasure request with function id 1; it has no fields, so the message consists of its
	/// identifiers alone.
	/// </summary>
	[Request]
	internal class StartMeasureRequest : DeviceRequest<StartMeasureRequest>
	{
		/// <summary>
		/// Must stay equal to Func_Id; the two are declared separately, so changing one means
		/// changing the other.
		/// </summary>
		public const byte MessageId = 1;

		[DefaultValue(false)]
		public override bool IsInternal => false;

		public override byte Func_Id => 1;

		public override string Func_Name => "StartMeasure";

		public override byte Func_InterfaceId => 5;

		public override TU16 DefaultTimeOut => (ushort)0;

		/// <summary>
		/// Writes nothing, because the request has no body.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
		}

		/// <summary>
		/// The count argument is ignored and no bytes are consumed; the message is simply marked as
		/// fully parsed.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.Done;
			}
			catch (Exception)
			{
				// Marks the message as corrupt and rethrows, so the caller gets both the status
				// and the original exception.
				base.Parsed = ParsedStatus.CorruptData;
				throw;
			}
		}
	}
	/// <summary>
	/// StartMeasure response for function id 1; like its request, it has no body in either
	/// direction.
	/// </summary>
	[Response]
	internal class StartMeasureResponse : DeviceResponse<StartMeasureResponse>
	{
		public const byte MessageId = 1;

		[DefaultValue(false)]
		public override bool IsInternal => false;

		public override byte Func_Id => 1;

		public override string Func_Name => "StartMeasure";

		public override byte Func_InterfaceId => 5;

		public override TU16 DefaultTimeOut => (ushort)0;

		public override void ToBinaryStream(BinaryWriter writer)
		{
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.Done;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.CorruptData;
				throw;
			}
		}
	}
	/// <summary>
	/// SetTargetMode request with function id 2, whose body is a single TargetModeType enum value.
	/// </summary>
	[Request]
	internal class SetTargetModeRequest : DeviceRequest<SetTargetModeRequest>
	{
		public const byte MessageId = 2;

		private TargetModeType targetMode;

		public TargetModeType TargetMode
		{
			get
			{
				return this.targetMode;
			}
			set
			{
				this.targetMode = value;
			}
		}

		/// <summary>
		/// The parameterless constructor, used for instances that are then filled by parsing,
		/// starts from TargetModeType.Default.
		/// </summary>
		public SetTargetModeRequest()
		{
			this.targetMode = TargetModeType.Default;
		}

		public SetTargetModeRequest(TargetModeType targetMode)
		{
			this.targetMode = targetMode;
		}

		[DefaultValue(false)]
		public override bool IsInternal => false;

		public override byte Func_Id => 2;

		public override string Func_Name => "SetTargetMode";

		public override byte Func_InterfaceId => 5;

		public override TU16 DefaultTimeOut => (ushort)0;

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The whole body is this one enum, written by the shared enum helper.
				TrblSerializeRoot.WriteEnum<TargetModeType>(this.targetMode, writer);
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
				// Must mirror the write above. The helper's result is cast back to TargetModeType,
				// and Parsed is set only after the value has been stored.
				this.targetMode = (TargetModeType)TrblSerializeRoot.ReadEnum<TargetModeType>(reader);
				base.Parsed = ParsedStatus.Done;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.CorruptData;
				throw;
			}
		}
	}
	/// <summary>
	/// SetTargetMode response for function id 2; it carries no data back, so it only confirms the
	/// request.
	/// </summary>
	[Response]
	internal class SetTargetModeResponse : DeviceResponse<SetTargetModeResponse>
	{
		public const byte MessageId = 2;

		[DefaultValue(false)]
		public override bool IsInternal => false;

		public override byte Func_Id => 2;

		public override string Func_Name => "SetTargetMode";

		public override byte Func_InterfaceId => 5;

		public override TU16 DefaultTimeOut => (ushort)0;

		public override void ToBinaryStream(BinaryWriter writer)
		{
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.Done;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.CorruptData;
				throw;
			}
		}
	}
	/// <summary>
	/// StartTracker request with function id 3, whose body is a single TrackerModeType enum value.
	/// </summary>
	[Request]
	internal class StartTrackerRequest : DeviceRequest<StartTrackerRequest>
	{
		public const byte MessageId = 3;

		private TrackerModeType trackerMode;

		public TrackerModeType TrackerMode
		{
			get
			{
				return this.trackerMode;
			}
			set
			{
				this.trackerMode = value;
			}
		}

		/// <summary>
		/// Defaults to TrackerModeType.Default when no mode is given.
		/// </summary>
		public StartTrackerRequest()
		{
			this.trackerMode = TrackerModeType.Default;
		}

		public StartTrackerRequest(TrackerModeType trackerMode)
		{
			this.trackerMode = trackerMode;
		}

		[DefaultValue(false)]
		public override bool IsInternal => false;

		public override byte Func_Id => 3;

		public override string Func_Name => "StartTracker";

		public override byte Func_InterfaceId => 5;

		public override TU16 DefaultTimeOut => (ushort)0;

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The whole body is this enum, written with the same helper that ParseBinaryStream
				// reads with.
				TrblSerializeRoot.WriteEnum<TrackerModeType>(this.trackerMode, writer);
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
				// The enum is read and cast before Parsed is set, so a failed read leaves the
				// status at CorruptData instead.
				this.trackerMode = (TrackerModeType)TrblSerializeRoot.ReadEnum<TrackerModeType>(reader);
				base.Parsed = ParsedStatus.Done;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.CorruptData;
				throw;
			}
		}
	}
	/// <summary>
	/// StartTracker response for function id 3, with no body.
	/// </summary>
	[Response]
	internal class StartTrackerResponse : DeviceResponse<StartTrackerResponse>
	{
		public const byte MessageId = 3;

		[DefaultValue(false)]
		public override bool IsInternal => false;

		public override byte Func_Id => 3;

		public override string Func_Name => "StartTracker";

		public override byte Func_InterfaceId => 5;

		public override TU16 DefaultTimeOut => (ushort)0;

		public override void ToBinaryStream(BinaryWriter writer)
		{
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.Done;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.CorruptData;
				throw;
			}
		}
	}
	/// <summary>
	/// StopTracker request with function id 4; it has no fields, so nothing is written or read.
	/// </summary>
	[Request]
	internal class StopTrackerRequest : DeviceRequest<StopTrackerRequest>
	{
		public const byte MessageId = 4;

		[DefaultValue(false)]
		public override bool IsInternal => false;

		public override byte Func_Id => 4;

		public override string Func_Name => "StopTracker";

		public override byte Func_InterfaceId => 5;

		public override TU16 DefaultTimeOut => (ushort)0;

		public override void ToBinaryStream(BinaryWriter writer)
		{
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.Done;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.CorruptData;
				throw;
			}
		}
	}
	/// <summary>
	/// StopTracker response for function id 4, with no body.
	/// </summary>
	[Response]
	internal class StopTrackerResponse : DeviceResponse<StopTrackerResponse>
	{
		public const byte MessageId = 4;

		[DefaultValue(false)]
		public override bool IsInternal => false;

		public override byte Func_Id => 4;

		public override string Func_Name => "StopTracker";

		public override byte Func_InterfaceId => 5;

		public override TU16 DefaultTimeOut => (ushort)0;

		public override void ToBinaryStream(BinaryWriter writer)
		{
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.Done;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.CorruptData;
				throw;
			}
		}
	}
	/// <summary>
	/// StopMeasure request with function id 5; it carries no payload.
	/// </summary>
	[Request]
	internal class StopMeasureRequest2 : DeviceRequest<StopMeasureRequest2>
	{
		public const byte MessageId = 5;

		[DefaultValue(false)]
		public override bool IsInternal => false;

		public override byte Func_Id => 5;

		public override string Func_Name => "StopMeasure";

		public override byte Func_InterfaceId => 5;

		public override TU16 DefaultTimeOut => (ushort)0;

		public override void ToBinaryStream(BinaryWriter writer)
		{
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.Done;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.CorruptData;
				throw;
			}
		}
	}
	/// <summary>
	/// StopMeasure response for function id 5, with no body.
	/// </summary>
	[Response]
	internal class StopMeasureResponse : DeviceResponse<StopMeasureResponse>
	{
		public const byte MessageId = 5;

		[DefaultValue(false)]
		public override bool IsInternal => false;

		public override byte Func_Id => 5;

		public override string Func_Name => "StopMeasure";

		public override byte Func_InterfaceId => 5;

		public override TU16 DefaultTimeOut => (ushort)0;

		public override void ToBinaryStream(BinaryWriter writer)
		{
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.Done;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.CorruptData;
				throw;
			}
		}
	}
	/// <summary>
	/// SetFalseTargetRejection request with function id 6. Its body is five device values, always
	/// written and read in this order: active flag, distance, count, maximum targets, reset-on-hit
	/// flag.
	/// </summary>
	[Request]
	internal class SetFalseTargetRejectionRequest : DeviceRequest<SetFalseTargetRejectionRequest>
	{
		private TBool rejectionActive;

		private TU32 rejectionDistance;

		private TU32 rejectionCount;

		private TU8 maxTargets;

		private TBool resetOnHit;

		/// <summary>
		/// Declared after the fields, but it still has to match Func_Id 6.
		/// </summary>
		public const byte MessageId = 6;

		public TBool RejectionActive
		{
			get
			{
				return this.rejectionActive;
			}
			set
			{
				this.rejectionActive = value;
			}
		}

		public TU32 RejectionDistance
		{
			get
			{
				return this.rejectionDistance;
			}
			set
			{
				this.rejectionDistance = value;
			}
		}

		public TU32 RejectionCount
		{
			get
			{
				return this.rejectionCount;
			}
			set
			{
				this.rejectionCount = value;
			}
		}

		public TU8 MaxTargets
		{
			get
			{
				return this.maxTargets;
			}
			set
			{
				this.maxTargets = value;
			}
		}

		public TBool ResetOnHit
		{
			get
			{
				return this.resetOnHit;
			}
			set
			{
				this.resetOnHit = value;
			}
		}

		/// <summary>
		/// Defaults are 10 for distance, count and maximum targets, with both flags built by the
		/// TBool parameterless constructor.
		/// </summary>
		public SetFalseTargetRejectionRequest()
		{
			this.rejectionActive = new TBool();
			this.rejectionDistance = new TU32(10u);
			this.rejectionCount = new TU32(10u);
			this.maxTargets = new TU8(10);
			this.resetOnHit = new TBool();
		}

		/// <summary>
		/// The arguments are stored as given, with no range checks.
		/// </summary>
		public SetFalseTargetRejectionRequest(TBool rejectionActive, TU32 rejectionDistance, TU32 rejectionCount, TU8 maxTargets, TBool resetOnHit)
		{
			this.rejectionActive = rejectionActive;
			this.rejectionDistance = rejectionDistance;
			this.rejectionCount = rejectionCount;
			this.maxTargets = maxTargets;
			this.resetOnHit = resetOnHit;
		}

		[DefaultValue(false)]
		public override bool IsInternal => false;

		public override byte Func_Id => 6;

		public override string Func_Name => "SetFalseTargetRejection";

		public override byte Func_InterfaceId => 5;

		public override TU16 DefaultTimeOut => (ushort)0;

		public override void ToBinaryStream(BinaryWriter writer)
		{
			// Each field serializes itself through DeviceValueType in the fixed order; reordering
			// these calls would misalign every later field for the reader.
			try
			{
				((DeviceValueType)this.rejectionActive).ToBinaryStream(writer);
				((DeviceValueType)this.rejectionDistance).ToBinaryStream(writer);
				((DeviceValueType)this.rejectionCount).ToBinaryStream(writer);
				((DeviceValueType)this.maxTargets).ToBinaryStream(writer);
				((DeviceValueType)this.resetOnHit).ToBinaryStream(writer);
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
				// The unpacking follows the write order exactly. A failure part-way leaves the
				// earlier fields already overwritten and the status at CorruptData.
				Globals.UnPack(reader, out this.rejectionActive);
				Globals.UnPack(reader, out this.rejectionDistance);
				Globals.UnPack(reader, out this.rejectionCount);
				Globals.UnPack(reader, out this.maxTargets);
				Globals.UnPack(reader, out this.resetOnHit);
				// Reached only when all five values have been unpacked.
				base.Parsed = ParsedStatus.Done;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.CorruptData;
				throw;
			}
		}
	}
}
