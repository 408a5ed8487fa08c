/*
 * Builds the request that sends a SurePointMode to the device. The mode is written and read as an
 * enum through TrblSerializeRoot. Function id 26 on interface 48 pairs it with
 * SetSurePointResponse, which carries no data.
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
	internal class SetSurePointRequest : DeviceRequest<SetSurePointRequest>
	{
		/// <summary>
		/// Mode to send; parsing overwrites it with the value read from the stream.
		/// </summary>
		private SurePointMode point;
		public const byte SetSurePointFuncId = 26;
		public SetSurePointRequest()
		{
			// default(SurePointMode) is the enum's zero value, whichever member has that value, if
			// any.
			this.point = default(SurePointMode);
		}
		public SetSurePointRequest(SurePointMode point)
		{
			this.point = point;
		}
		public SurePointMode Point
		{
			get
			{
				return this.point;
			}
			set
			{
				this.point = value;
			}
		}
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}
		/// <summary>
		/// Keep this equal to SetSurePointFuncId and to the response's Func_Id.
		/// </summary>
		public override byte Func_Id
		{
			get
			{
				return 26;
			}
		}
		/// <summary>
		/// The function name at hosted interface level
		/// </summary>
		public override string Func_Name
		{
			get
			{
				return "SetSurePoint";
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
		/// WriteEnum decides the encoding, so ParseBinaryStream must read with ReadEnum of the same
		/// type.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				TrblSerializeRoot.WriteEnum<SurePointMode>(this.point, writer);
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
				// ReadEnum's result is cast back to SurePointMode; count is ignored.
				this.point = (SurePointMode)TrblSerializeRoot.ReadEnum<SurePointMode>(reader);
				base.Parsed = ParsedStatus.ParseSucess;
			}
			catch (Exception)
			{
				// Parsed is set to failed before the exception goes on to the caller.
				base.Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
}
