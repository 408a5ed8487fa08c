/*
 * Builds the request that asks the device for its survey instrument data. It has no parameters, so
 * it serializes to nothing and parsing only marks the message parsed. Function id 27 on interface
 * 48 pairs it with GetSurveyInstrumentDataResponse, which carries the returned parts and values.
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
	internal class GetSurveyInstrumentDataRequest : DeviceRequest<GetSurveyInstrumentDataRequest>
	{
		/// <summary>
		/// Keep this equal to Func_Id below and to GetSurveyInstrumentDataResponseFuncId.
		/// </summary>
		public const byte GetSurveyInstrumentDataRequestFuncId = 27;
		public GetSurveyInstrumentDataRequest()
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
				return 27;
			}
		}
		/// <summary>
		/// The function name at hosted interface level
		/// </summary>
		public override string Func_Name
		{
			get
			{
				return "GetSurveyInstrumentData";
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
		/// count is ignored and no bytes are taken from the reader.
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
