/*
 * Carries the reply to GetSyncTime as an array of UnitSyncTime entries, which form the entire
 * payload. ToBinaryStream writes the array through its own serializer. ParseBinaryStream rebuilds
 * it with Globals.UnPack, so both directions handle the same single field.
 */
using System;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Smi;
using Brimeto.Core.SupervisorBase;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Types.Events;
#pragma warning disable 108,114

namespace Brimeto.Core.XnpInternal
{
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", MessageId = "Brimeto.Core.Smi.NetworkInfo", Justification = "MACHINE GENERATED")]
    [Response]
	internal class GetSyncTime_Response : DeviceResponse<GetSyncTime_Response>
	{
		private TArray<UnitSyncTime> m_Unit;
		public new const byte Id = 113;
		public GetSyncTime_Response()
		{
			// Starts with a new array, so writing a default-built response does not hit a null
			// field.
			m_Unit = new TArray<UnitSyncTime>();
		}
		public GetSyncTime_Response(TArray<UnitSyncTime> unit)
		{
			m_Unit = unit;
		}

		/// <summary>
		/// Converts between TArray&lt;UnitSyncTime&gt; and UnitSyncTime[] in both directions.
		/// </summary>
		public UnitSyncTime[] Unit
		{
			get { return m_Unit; }
			set { m_Unit = value; }
		}


		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal {get {return false;}}
		public override byte Func_Id {get {return Id;}}
		public override string Func_Name {get {return "GetSyncTime";}}
		public override byte Func_InterfaceId {get {return 1;}}
		public override TU16 DefaultTimeOut {get { return new TU16(3); } }

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				m_Unit.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
			}
		}
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out m_Unit);
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// Set before rethrowing, so a caller inspecting Parsed after the exception sees
				// Failed.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
