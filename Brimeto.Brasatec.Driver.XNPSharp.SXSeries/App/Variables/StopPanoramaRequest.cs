/*
 * Represents device function 3, StopPanorama on interface 49, as a request with no arguments.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
	[Request]
	internal class StopPanoramaRequest : DeviceRequest<StopPanoramaRequest>
	{
		/// <summary>
		/// Same value as Func_Id and as StopPanoramaResponse.FunctionId.
		/// </summary>
		public const byte FunctionId = 3;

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
				return 3;
			}
		}
		public override string Func_Name
		{
			get
			{
				return "StopPanorama";
			}
		}
		public override byte Func_InterfaceId
		{
			get
			{
				return 49;
			}
		}
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// Writes nothing, since the request carries no fields.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
		}
		/// <summary>
		/// Consumes no bytes and marks the request ParseSuccess whatever the reader holds.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.ParseSuccess;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
	}
}
