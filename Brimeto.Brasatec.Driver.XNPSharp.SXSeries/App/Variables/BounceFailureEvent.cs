/*
 * Carries a bounce-failure event made of a duration, a FailureReason, a retry count and a
 * FailureStatus. The two enums go through TrblSerializeRoot.WriteEnum and ReadEnum, while the
 * numeric fields serialize themselves. Both directions use the same field order, so written bytes
 * parse back into the same values.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[DeviceEvent]
	internal class BounceFailureEvent : DeviceEventFromServer<BounceFailureEvent>
	{
		private TU16 duration;

		private FailureReason failureReason;

		private TU16 retries;

		private FailureStatus failureStatus;

		public const byte EventId = 1;

		public BounceFailureEvent()
		{
			duration = new TU16();
			// The enum fields start at default(T), their zero value, which is not necessarily one
			// of the named members.
			failureReason = default(FailureReason);
			retries = new TU16();
			failureStatus = default(FailureStatus);
		}

		public BounceFailureEvent(TU16 duration, FailureReason failureReason, TU16 retries, FailureStatus failureStatus)
		{
			this.duration = duration;
			this.failureReason = failureReason;
			this.retries = retries;
			this.failureStatus = failureStatus;
		}

		public TU16 Duration
		{
			get
			{
				return duration;
			}
			set
			{
				duration = value;
			}
		}

		public FailureReason FailureReason
		{
			get
			{
				return failureReason;
			}
			set
			{
				failureReason = value;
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

		public FailureStatus FailureStatus
		{
			get
			{
				return failureStatus;
			}
			set
			{
				failureStatus = value;
			}
		}

		public override byte Func_Id => 1;

		[DefaultValue(false)]
		public override bool IsInternal => false;

		public override string Func_Name => "BounceFailure";

		public override byte Func_InterfaceId => 26;

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				duration.ToBinaryStream(writer);
				// The reason enum sits between the two TU16 fields, and moving it would shift
				// every later byte in the stream.
				TrblSerializeRoot.WriteEnum<FailureReason>(failureReason, writer);
				retries.ToBinaryStream(writer);
				TrblSerializeRoot.WriteEnum<FailureStatus>(failureStatus, writer);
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
				Globals.UnPack(reader, out duration);
				// ReadEnum returns a value that is cast back to FailureReason here; the same
				// pattern is used for FailureStatus two lines below.
				failureReason = (FailureReason)TrblSerializeRoot.ReadEnum<FailureReason>(reader);
				Globals.UnPack(reader, out retries);
				failureStatus = (FailureStatus)TrblSerializeRoot.ReadEnum<FailureStatus>(reader);
				base.Parsed = ParsedStatus.ParsingCompleted;
			}
			catch (Exception)
			{
				// Records the failure in Parsed before the exception continues to the caller.
				base.Parsed = ParsedStatus.ErrorOccured;
				throw;
			}
		}
	}
}
