/*
 * Defines the StartDataOutput request, id 10 on interface 11, carrying a sync time, a TU32 period
 * and a TU32 channels value. ToBinaryStream writes them in that order and ParseBinaryStream reads
 * them in the same order, then sets the base Parsed status to Parsed or Failed. The default
 * constructor fills every field with a new default instance, while the other constructor stores
 * the given objects unchecked.
 */
using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;

using Brimeto.Core.CommonTypes;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[RequestAttribute()]
	internal class StartDataOutputRequest3 : DeviceRequest<StartDataOutputRequest3>
	{
		private Brimeto.Core.CommonTypes.TSyncTime _SyncTime;
		private TU32 _Period;
		private TU32 _Channels;

		public StartDataOutputRequest3()
		{
			_SyncTime = new Brimeto.Core.CommonTypes.TSyncTime();
			_Period = new TU32();
			_Channels = new TU32();
		}

		public StartDataOutputRequest3(Brimeto.Core.CommonTypes.TSyncTime syncTime, TU32 period, TU32 channels)
		{
			_SyncTime = syncTime;
			_Period = period;
			_Channels = channels;
		}

		#region Func_... 基礎値
		/// <summary>
		/// StartDataOutputResponse2 shares this id, and so does DistanceOutputEvent's id value.
		/// </summary>
		public const byte StartDataOutputId = 10;
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		public override byte Func_Id
		{
			get { return StartDataOutputId; }
		}

		public override string Func_Name
		{
			get { return "StartDataOutput"; }
		}

		public override byte Func_InterfaceId
		{
			get { return 11; }
		}

		public override TU16 DefaultTimeOut
		{
			get { return (TU16)(ushort)0; }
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

		public TU32 Period
		{
			get
			{
				return _Period;
			}

			set
			{
				_Period = value;
			}
		}

		public TU32 Channels
		{
			get
			{
				return _Channels;
			}

			set
			{
				_Channels = value;
			}
		}
		#endregion

		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The three writes define the payload layout, so reordering them breaks compatibility
			// with ParseBinaryStream.
			try
			{
				((DeviceValueType)_SyncTime).ToBinaryStream(writer);
				((DeviceValueType)_Period).ToBinaryStream(writer);
				((DeviceValueType)_Channels).ToBinaryStream(writer);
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
				Globals.UnPack<TU32>(reader, out _Period);
				Globals.UnPack<TU32>(reader, out _Channels);
				base.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				// Fields read before the failure keep their new values, and the rest keep their
				// old ones.
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
