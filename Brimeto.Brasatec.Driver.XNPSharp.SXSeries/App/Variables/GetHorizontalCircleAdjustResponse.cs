/*
 * Holds the device's answer to GetHorizontalCircleAdjust, which is one TD64 angle. The angle is
 * written with the value's own ToBinaryStream and read back through Globals.UnPack. Function id 29
 * and interface 48 match the request class. Parsed records whether the last ParseBinaryStream call
 * succeeded.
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
	internal class GetHorizontalCircleAdjustResponse : DeviceResponse<GetHorizontalCircleAdjustResponse>
	{
		/// <summary>
		/// Angle returned by the device; parsing a reply replaces the whole value.
		/// </summary>
		private TD64 angle;
		public const byte GetHorizontalCircleAdjustResponseFuncId = 29;
		public GetHorizontalCircleAdjustResponse()
		{
			// Starts with a fresh TD64 so ToBinaryStream has a value before any reply has been
			// parsed.
			this.angle = new TD64();
		}
		public GetHorizontalCircleAdjustResponse(TD64 angle)
		{
			this.angle = angle;
		}
		public TD64 Angle
		{
			get
			{
				return this.angle;
			}
			set
			{
				this.angle = value;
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
		/// Writes only the angle, the same single item that ParseBinaryStream reads.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.angle.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Reads exactly one TD64 and ignores count, so the reader must be positioned at the angle.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TD64>(reader, out this.angle);
				base.Parsed = ParsedStatus.ParseSucess;
			}
			catch (Exception)
			{
				// The failure is recorded in Parsed before the exception goes on, so callers can
				// check either one.
				base.Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
}
