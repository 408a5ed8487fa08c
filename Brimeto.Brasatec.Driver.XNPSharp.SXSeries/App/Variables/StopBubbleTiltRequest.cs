/*
 * Builds the request that stops bubble tilt on the device. It has no parameters, so it writes no
 * bytes and parsing only marks it parsed. Function id 31 on interface 48 pairs it with
 * StopBubbleTiltResponse; StartBubbleTilt uses id 30.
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
	internal class StopBubbleTiltRequest : DeviceRequest<StopBubbleTiltRequest>
	{
		/// <summary>
		/// Keep this equal to Func_Id below and to StopBubbleTiltResponseFuncId.
		/// </summary>
		public const byte StopBubbleTiltRequestFuncId = 31;
		public StopBubbleTiltRequest()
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
				return 31;
			}
		}
		/// <summary>
		/// The function name at hosted interface level
		/// </summary>
		public override string Func_Name
		{
			get
			{
				return "StopBubbleTilt";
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
		/// count is ignored and the reader is left as it is.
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
