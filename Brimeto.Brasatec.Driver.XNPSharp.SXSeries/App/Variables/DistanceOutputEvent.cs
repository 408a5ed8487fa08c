/*
 * Models the DistanceOutput event message, id 10 on interface 11, as a sync time, four TU32
 * readings (distance, intensity, quality, confidence) and a TBool validity flag. ToBinaryStream
 * writes these six fields in declaration order, and ParseBinaryStream reads them back in that same
 * order, so the two methods and the wire layout must change together. Parsing records its outcome
 * in the base Parsed status before any exception reaches the caller.
 */
using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;

using Brimeto.Core.CommonTypes;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[DeviceEventAttribute()]
	internal class DistanceOutputEvent : DeviceEventFromServer<DistanceOutputEvent>
	{
		private Brimeto.Core.CommonTypes.TSyncTime _SyncTime;
		private TU32 _Distance;
		private TU32 _Intensity;
		private TU32 _Quality;
		private TU32 _Confidence;
		private TBool _Valid;

		/// <summary>
		/// Gives each field a fresh default instance, so a new event can be serialized before any
		/// property is set.
		/// </summary>
		public DistanceOutputEvent()
		{
			_SyncTime = new Brimeto.Core.CommonTypes.TSyncTime();
			_Distance = new TU32();
			_Intensity = new TU32();
			_Quality = new TU32();
			_Confidence = new TU32();
			_Valid = new TBool();
		}

		/// <summary>
		/// Stores the given objects as they are, with no checks, and the caller must supply all six
		/// fields.
		/// </summary>
		public DistanceOutputEvent(Brimeto.Core.CommonTypes.TSyncTime syncTime, TU32 distance, TU32 intensity, TU32 quality, TU32 confidence, TBool valid)
		{
			_SyncTime = syncTime;
			_Distance = distance;
			_Intensity = intensity;
			_Quality = quality;
			_Confidence = confidence;
			_Valid = valid;
		}

		#region Func_... 基礎値
		/// <summary>
		/// StartDataOutputRequest3 and StartDataOutputResponse2 in this namespace carry the same id
		/// value.
		/// </summary>
		public const byte DistanceOutputId = 10;
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		public override byte Func_Id
		{
			get { return DistanceOutputId; }
		}

		public override string Func_Name
		{
			get { return "DistanceOutput"; }
		}

		public override byte Func_InterfaceId
		{
			get { return 11; }
		}
		#endregion

		#region プロパティ
		public Brimeto.Core.CommonTypes.TSyncTime SyncTime
		{
			get
			{
				return _SyncTime;
			}

			set
			{
				_SyncTime = value;
			}
		}

		public TU32 Distance
		{
			get
			{
				return _Distance;
			}

			set
			{
				_Distance = value;
			}
		}

		public TU32 Intensity
		{
			get
			{
				return _Intensity;
			}

			set
			{
				_Intensity = value;
			}
		}

		public TU32 Quality
		{
			get
			{
				return _Quality;
			}

			set
			{
				_Quality = value;
			}
		}

		public TU32 Confidence
		{
			get
			{
				return _Confidence;
			}

			set
			{
				_Confidence = value;
			}
		}

		public TBool Valid
		{
			get
			{
				return _Valid;
			}

			set
			{
				_Valid = value;
			}
		}
		#endregion

		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The order of the six writes defines the payload layout and must match
			// ParseBinaryStream. The bare rethrow in the catch keeps the original exception and
			// its stack trace.
			try
			{
				((DeviceValueType)_SyncTime).ToBinaryStream(writer);
				((DeviceValueType)_Distance).ToBinaryStream(writer);
				((DeviceValueType)_Intensity).ToBinaryStream(writer);
				((DeviceValueType)_Quality).ToBinaryStream(writer);
				((DeviceValueType)_Confidence).ToBinaryStream(writer);
				((DeviceValueType)_Valid).ToBinaryStream(writer);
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
				Globals.UnPack<Brimeto.Core.CommonTypes.TSyncTime>(reader, out _SyncTime);
				Globals.UnPack<TU32>(reader, out _Distance);
				Globals.UnPack<TU32>(reader, out _Intensity);
				Globals.UnPack<TU32>(reader, out _Quality);
				Globals.UnPack<TU32>(reader, out _Confidence);
				Globals.UnPack<TBool>(reader, out _Valid);
				// Set only after all six unpacks succeed, so a partly read message never reports
				// Parsed.
				base.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				// Fields unpacked before the error keep their new values, and the later ones keep
				// their previous values. The exception then goes on to the caller.
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
