/*
 * Models the ScanData event, id 1 on interface 11, as a sync time, a TArray of ReceiverSettings, a
 * TU32 count and a TBool completion flag. Serialization writes the four fields in declaration
 * order and parsing reads them in the same order. The array is written through its own
 * ToBinaryStream rather than through a DeviceValueType cast. The Items property exposes the array
 * as a plain ReceiverSettings[] through TArray's explicit conversions.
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
	internal class ScanDataEvent : DeviceEventFromServer<ScanDataEvent>
	{
		private Brimeto.Core.CommonTypes.TSyncTime _SyncTime;
		private TArray<ReceiverSettings> _Items;
		/// <summary>
		/// Held and serialized separately from _Items, and nothing in this class derives it from
		/// the array length.
		/// </summary>
		private TU32 _Count;
		private TBool _Complete;

		public ScanDataEvent()
		{
			_SyncTime = new Brimeto.Core.CommonTypes.TSyncTime();
			_Items = new TArray<ReceiverSettings>();
			_Count = new TU32();
			_Complete = new TBool();
		}

		public ScanDataEvent(Brimeto.Core.CommonTypes.TSyncTime syncTime, TArray<ReceiverSettings> items, TU32 count, TBool complete)
		{
			_SyncTime = syncTime;
			_Items = items;
			_Count = count;
			_Complete = complete;
		}

		#region Func_... 基礎値
		public const byte ScanDataId = 1;
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		public override byte Func_Id
		{
			get { return ScanDataId; }
		}

		public override string Func_Name
		{
			get { return "ScanData"; }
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

		/// <summary>
		/// Converts between the TArray field and a plain array in both directions, so callers never
		/// handle TArray directly.
		/// </summary>
		public ReceiverSettings[] Items
		{
			get
			{
				return (ReceiverSettings[])_Items;
			}

			set
			{
				_Items = (TArray<ReceiverSettings>)value;
			}
		}

		public TU32 Count
		{
			get
			{
				return _Count;
			}

			set
			{
				_Count = value;
			}
		}

		public TBool Complete
		{
			get
			{
				return _Complete;
			}

			set
			{
				_Complete = value;
			}
		}
		#endregion

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)_SyncTime).ToBinaryStream(writer);
				// TArray is serialized by calling its own method directly, without the
				// DeviceValueType cast that the scalar fields use.
				_Items.ToBinaryStream(writer);
				((DeviceValueType)_Count).ToBinaryStream(writer);
				((DeviceValueType)_Complete).ToBinaryStream(writer);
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
				Globals.UnPack<TArray<ReceiverSettings>>(reader, out _Items);
				Globals.UnPack<TU32>(reader, out _Count);
				Globals.UnPack<TBool>(reader, out _Complete);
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
