/*
 * Acknowledgement for SetVgaCenterRequest, paired with it by id 13, the same name, interface id 27
 * and DefaultTimeOut of 2. It has no payload, so it writes no bytes and reads none.
 */
using RWCXWrapper;
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[Response]
	internal class SetVgaCenterResponse : DeviceResponse<SetVgaCenterResponse>
	{
		/// <summary>
		/// Same value as SetVgaCenterRequest.RequestId and Func_Id.
		/// </summary>
		public const byte ResponseId = 13;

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
				return 13;
			}
		}

		public override string Func_Name
		{
			get
			{
				return "SetVgaCenter";
			}
		}

		public override byte Func_InterfaceId
		{
			get
			{
				return 27;
			}
		}

		public override TU16 DefaultTimeOut
		{
			get
			{
				return 2;
			}
		}

		/// <summary>
		/// Empty because the reply carries no fields.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Marks success without reading; reader and count go unused.
				base.Parsed = ParsedStatus.ParseSucceeded;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ParseFailed;
				throw;
			}
		}
	}
}
