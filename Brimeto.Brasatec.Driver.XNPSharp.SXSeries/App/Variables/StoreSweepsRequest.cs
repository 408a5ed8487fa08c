/*
 * Defines the StoreSweeps request, id 2 on interface 11, whose payload is a TArray of
 * SyncTimeRecord. The TArray serializes itself in ToBinaryStream and is unpacked back by
 * ParseBinaryStream. The Sweeps property exposes it as a plain SyncTimeRecord[] through TArray's
 * explicit conversions.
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
	internal class StoreSweepsRequest : DeviceRequest<StoreSweepsRequest>
	{
		private TArray<SyncTimeRecord> _Sweeps;

		public StoreSweepsRequest()
		{
			_Sweeps = new TArray<SyncTimeRecord>();
		}

		/// <summary>
		/// Keeps the given TArray as passed, with no checks.
		/// </summary>
		public StoreSweepsRequest(TArray<SyncTimeRecord> sweeps)
		{
			_Sweeps = sweeps;
		}

		#region Func_... 基礎値
		public const byte StoreSweepsId = 2;
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		public override byte Func_Id
		{
			get { return StoreSweepsId; }
		}

		public override string Func_Name
		{
			get { return "StoreSweeps"; }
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
		/// <summary>
		/// Setting this replaces the whole TArray with one converted from the given array.
		/// </summary>
		public SyncTimeRecord[] Sweeps
		{
			get
			{

				return (SyncTimeRecord[])_Sweeps;
			}

			set
			{
				_Sweeps = (TArray<SyncTimeRecord>)value;
			}
		}
		#endregion

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				_Sweeps.ToBinaryStream(writer);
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
				Globals.UnPack<TArray<SyncTimeRecord>>(reader, out _Sweeps);
				base.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				// Parsed becomes Failed before the exception is rethrown.
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
