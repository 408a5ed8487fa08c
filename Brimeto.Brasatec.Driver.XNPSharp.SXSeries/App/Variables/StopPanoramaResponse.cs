/*
 * Represents the reply to device function 3, StopPanorama on interface 49, which carries no
 * fields.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
	[Response]
	internal class StopPanoramaResponse : DeviceResponse<StopPanoramaResponse>
	{
		/// <summary>
		/// Equals what Func_Id returns and StopPanoramaRequest.FunctionId.
		/// </summary>
		public const byte FunctionId = 3;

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
				return 3;
			}
		}
		public override string Func_Name
		{
			get
			{
				return "StopPanorama";
			}
		}
		public override byte Func_InterfaceId
		{
			get
			{
				return 49;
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
		/// Emits no bytes, because the reply has no body.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
		}
		/// <summary>
		/// Reads nothing, so any bytes present in the reader are left unread, and records
		/// ParseSuccess.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.ParseSuccess;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
	}
}
