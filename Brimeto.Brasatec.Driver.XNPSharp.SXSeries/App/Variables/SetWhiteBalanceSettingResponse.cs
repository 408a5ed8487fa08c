/*
 * Acknowledgement for function 6 on interface 51 with an empty body: nothing is written or read,
 * and parsing only marks the response Parsed. Its function id, name, interface and zero timeout
 * match those of the request.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
	[Response]
	internal class SetWhiteBalanceSettingResponse : DeviceResponse<SetWhiteBalanceSettingResponse>
	{
		public const byte FunctionId = 6;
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
				return 6;
			}
		}
		public override string Func_Name
		{
			get
			{
				return "SetWhiteBalanceSetting";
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
				return 0;
			}
		}
		/// <summary>
		/// The response has no fields, so zero bytes are written.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
		}
		/// <summary>
		/// The reader and count are untouched, so the ParseError branch can run only if setting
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
