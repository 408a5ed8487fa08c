/*
 * Acknowledgement for function 5 on interface 51 that carries no payload. Writing emits no bytes
 * and parsing reads nothing from the reader. Receiving it only sets the parse status to Parsed.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
	[Response]
	internal class SetIgnoreCapabilitiesResponse : DeviceResponse<SetIgnoreCapabilitiesResponse>
	{
		public const byte FunctionId = 5;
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
				return 5;
			}
		}
		public override string Func_Name
		{
			get
			{
				return "SetIgnoreCapabilities";
			}
		}
		public override byte Func_InterfaceId
		{
			get
			{
				return 51;
			}
		}
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 2;
			}
		}
		/// <summary>
		/// The body is empty, so zero bytes are written.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
		}
		/// <summary>
		/// Neither reader nor count is touched, so the ParseError branch can run only if setting
		/// Parsed itself throws.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
	}
}
