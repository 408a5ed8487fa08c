/*
 * Builds the device's empty acknowledgement of SetHorizontalCircleAdjust. Writing emits nothing,
 * and parsing reads no bytes and marks the message parsed. Its id 28, interface 48 and name match
 * SetHorizontalCircleAdjustRequest.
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
	[Response]
	internal class SetHorizontalCircleAdjustResponse : DeviceResponse<SetHorizontalCircleAdjustResponse>
	{
		/// <summary>
		/// Same value as Func_Id below and as the request's SetHorizontalCircleAdjustFuncIdValue.
		/// </summary>
		public const byte SetHorizontalCircleAdjustResponseFuncId = 28;
		public SetHorizontalCircleAdjustResponse()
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
				return 28;
			}
		}
		/// <summary>
		/// The function name at hosted interface level
		/// </summary>
		public override string Func_Name
		{
			get
			{
				return "SetHorizontalCircleAdjust";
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
		/// The reply carries no fields, so nothing is written.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
		}
		/// <summary>
		/// count is ignored; parsing succeeds without touching the reader.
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
