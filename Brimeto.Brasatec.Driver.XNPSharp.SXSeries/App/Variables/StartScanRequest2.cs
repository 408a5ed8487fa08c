/*
 * Defines the StartScan request, id 1 on interface 11, whose only payload is a sync time.
 * ToBinaryStream writes it through a DeviceValueType cast, and ParseBinaryStream unpacks it back
 * into the same field and then sets the base Parsed status.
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
	internal class StartScanRequest2 : DeviceRequest<StartScanRequest2>
	{
		/// <summary>
		/// The default constructor gives it a fresh instance, so an unset request still has a value
		/// to serialize.
		/// </summary>
		private Brimeto.Core.CommonTypes.TSyncTime _SyncTime;

		public StartScanRequest2()
		{
			_SyncTime = new Brimeto.Core.CommonTypes.TSyncTime();
		}

		public StartScanRequest2(Brimeto.Core.CommonTypes.TSyncTime syncTime)
		{
			_SyncTime = syncTime;
		}

		#region Func_... 基礎値
		/// <summary>
		/// StartScanResponse2 and ScanDataEvent use the same id value.
		/// </summary>
		public const byte StartScanId = 1;
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		public override byte Func_Id
		{
			get { return StartScanId; }
		}

		public override string Func_Name
		{
			get { return "StartScan"; }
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
		#endregion

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)_SyncTime).ToBinaryStream(writer);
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
				base.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				// Records the failure before rethrowing, so the caller can check Parsed as well as
				// the exception.
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
