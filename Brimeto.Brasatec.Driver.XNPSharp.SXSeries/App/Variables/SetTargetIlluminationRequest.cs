/*
 * Request that sets a target illumination, given as an OperatingMode2 enum; it names no camera.
 * That enum is the whole payload, written and read through TrblSerializeRoot. ParseBinaryStream
 * sets the base Parsed status to succeeded or failed. Id 14 ties it to
 * SetTargetIlluminationResponse.
 */
using RWCXWrapper;
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[Request]
	internal class SetTargetIlluminationRequest : DeviceRequest<SetTargetIlluminationRequest>
	{
		/// <summary>
		/// Only field, so it makes up the entire serialized body.
		/// </summary>
		private OperatingMode2 illumination;

		public const byte RequestId = 14;

		public OperatingMode2 Illumination
		{
			get
			{
				return this.illumination;
			}
			set
			{
				this.illumination = value;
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
				return 14;
			}
		}

		public override string Func_Name
		{
			get
			{
				return "SetTargetIllumination";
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

		public SetTargetIlluminationRequest()
		{
			// default(OperatingMode2) is the enum's zero value, whether or not a member is named
			// for it.
			this.illumination = default(OperatingMode2);
		}

		public SetTargetIlluminationRequest(OperatingMode2 illumination)
		{
			this.illumination = illumination;
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Writes the single enum; nothing precedes or follows it.
				TrblSerializeRoot.WriteEnum<OperatingMode2>(this.illumination, writer);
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
				// Reads the one enum that ToBinaryStream wrote; count is not consulted.
				this.illumination = (OperatingMode2)TrblSerializeRoot.ReadEnum<OperatingMode2>(reader);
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
