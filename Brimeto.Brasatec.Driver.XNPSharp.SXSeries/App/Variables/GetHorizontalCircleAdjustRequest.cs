/*
 * Builds the request that asks the device for its horizontal circle adjustment. It has no fields,
 * so it serializes to zero bytes and parsing only sets the parsed status. Function id 29 on
 * interface 48 ties it to GetHorizontalCircleAdjustResponse, which carries the returned angle.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner.Windows;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[Request]
	internal class GetHorizontalCircleAdjustRequest : DeviceRequest<GetHorizontalCircleAdjustRequest>
	{
		/// <summary>
		/// Keep this equal to Func_Id below and to GetHorizontalCircleAdjustResponseFuncId.
		/// </summary>
		public const byte GetHorizontalCircleAdjustRequestFuncId = 29;
		public GetHorizontalCircleAdjustRequest()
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
				return 29;
			}
		}
		/// <summary>
		/// The function name at hosted interface level
		/// </summary>
		public override string Func_Name
		{
			get
			{
				return "GetHorizontalCircleAdjust";
			}
		}
		public override byte Func_InterfaceId
		{
			get
			{
				return 48;
			}
		}
		/// <summary>
		/// The driver protocol function's default timeout in milliseconds
		/// </summary>
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// No parameters are sent, so nothing is written.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
		}
		/// <summary>
		/// count is ignored and the reader is left untouched.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.ParseSucess;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
}
