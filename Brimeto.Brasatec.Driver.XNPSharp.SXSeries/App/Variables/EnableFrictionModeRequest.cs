/*
 * Builds the request that turns friction mode on or off on the device. It carries one TBool flag,
 * reports function id 5 on interface 48, and writes the flag to a binary stream or reads it back
 * when parsing. It pairs with EnableFrictionModeResponse, which has the same id, interface and
 * name.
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
	internal class EnableFrictionModeRequest : DeviceRequest<EnableFrictionModeRequest>
	{
		/// <summary>
		/// Flag sent to the device. ToBinaryStream writes it and ParseBinaryStream replaces it.
		/// </summary>
		private TBool enabled;
		public const byte EnableFrictionModeFuncId = 5;
		/// <summary>
		/// Starts with a fresh TBool so ToBinaryStream has a value to write even if Enabled is
		/// never set.
		/// </summary>
		public EnableFrictionModeRequest()
		{
			this.enabled = new TBool();
		}
		public EnableFrictionModeRequest(TBool enabled)
		{
			this.enabled = enabled;
		}

        /// <summary>
        /// Property that keeps:: enable
        /// </summary>
        public TBool Enabled
		{
			get
			{
				return this.enabled;
			}
			set
			{
				this.enabled = value;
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
		/// Keep this equal to EnableFrictionModeFuncId and to the response's Func_Id.
		/// </summary>
		public override byte Func_Id
		{
			get
			{
				return 5;
			}
		}
		/// <summary>
		/// The function name at hosted interface level
		/// </summary>
		public override string Func_Name
		{
			get
			{
				return "EnableFrictionMode";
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
		/// The wire layout is just the one flag, so it must match the single UnPack in
		/// ParseBinaryStream.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.enabled.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// count is not used; exactly one TBool is read from the reader.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TBool>(reader, out this.enabled);
				base.Parsed = ParsedStatus.ParseSucess;
			}
			catch (Exception)
			{
				// Parsed is marked failed before the exception goes on to the caller.
				base.Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
}
