/*
 * Defines the StartDataOutput request, which carries no payload and uses function id 1 on
 * interface 4, the same ids DataOutputEvent reports.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
	/// <summary>
	/// The StartDataOutput request asks the SX to start sending DataOutput events.
	/// </summary>
	[Request]
	internal class StartDataOutputRequest : DeviceRequest<StartDataOutputRequest>
	{
		/// <summary>
		/// Equals the value Func_Id returns.
		/// </summary>
		public const byte StartFuncCode = 1;
		public StartDataOutputRequest()
		{
		}
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}
		public override byte Func_Id
		{
			get
			{
				return 1;
			}
		}
		public override string Func_Name
		{
			get
			{
				return "StartDataOutput";
			}
		}
		public override byte Func_InterfaceId
		{
			get
			{
				return 4;
			}
		}
		public override TU16 DefaultTimeOut
		{
			get
			{
				return (TU16)(ushort)0;
			}
		}
		/// <summary>
		/// Writes no bytes, since the request has no fields.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
		}
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reads nothing and marks the request parsed whatever count is passed.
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
