/*
 * Carries one boolean flag as the whole request body for function 5 on interface 51, and can read
 * it back from the same layout. ToBinaryStream and ParseBinaryStream must stay symmetric, because
 * the flag is the only field on the wire.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
	[Request]
	internal class SetIgnoreCapabilitiesRequest : DeviceRequest<SetIgnoreCapabilitiesRequest>
	{
		private TBool ignoreCapabilities;
		public const byte IgnoreCapabilitiesFunctionId = 5;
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
				return 5;
			}
		}
		public override string Func_Name
		{
			get
			{
				return "SetIgnoreCapabilities";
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
				return 2;
			}
		}
		public TBool IgnoreCapabilities
		{
			get
			{
				return this.ignoreCapabilities;
			}
			set
			{
				this.ignoreCapabilities = value;
			}
		}
		public SetIgnoreCapabilitiesRequest()
		{
			// Defaults to false, so a request built without arguments asks for the flag to be
			// cleared.
			this.ignoreCapabilities = new TBool(false);
		}
		public SetIgnoreCapabilitiesRequest(TBool ignoreCapabilities)
		{
			this.ignoreCapabilities = ignoreCapabilities;
		}
		/// <summary>
		/// The catch only rethrows, so a writer error reaches the caller unchanged and the parse
		/// status is left alone when sending.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.ignoreCapabilities.ToBinaryStream(writer);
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
				// count is ignored: a single TBool is read, and the request is marked Parsed only
				// after that read succeeds, otherwise ParseError.
				Globals.UnPack<TBool>(reader, out this.ignoreCapabilities);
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
