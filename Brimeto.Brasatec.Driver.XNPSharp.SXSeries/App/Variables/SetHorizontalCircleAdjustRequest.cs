/*
 * Builds the request that sends a horizontal circle adjustment angle to the device. It carries one
 * TD64, written through the value's ToBinaryStream and read back with Globals.UnPack. Function id
 * 28 on interface 48 pairs it with SetHorizontalCircleAdjustResponse. The Get variant uses id 29
 * for the matching read.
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
	internal class SetHorizontalCircleAdjustRequest : DeviceRequest<SetHorizontalCircleAdjustRequest>
	{
		/// <summary>
		/// Angle to send; parsing replaces it with the value read from the stream.
		/// </summary>
		private TD64 angle;
		public const byte SetHorizontalCircleAdjustFuncIdValue = 28;
		public SetHorizontalCircleAdjustRequest()
		{
			// Starts with a fresh TD64 so the request can be written even when no angle was
			// supplied.
			this.angle = new TD64();
		}
		public SetHorizontalCircleAdjustRequest(TD64 angle)
		{
			this.angle = angle;
		}
        /// <summary>
        /// Property that keeps:: angle
        /// </summary>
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
		/// <summary>
		/// Keep this equal to SetHorizontalCircleAdjustFuncIdValue and to the response's Func_Id.
		/// </summary>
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
		/// The wire layout is the single angle, matching the one UnPack in ParseBinaryStream.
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
		/// Reads exactly one TD64; count is not consulted.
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
				// Failure is recorded in Parsed before the exception goes on.
				base.Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
}
