/*
 * Holds the reply to device function 5 (EstimatePanoramaPolygonalFrame, interface 49), which is a
 * single StatusRecordValue. Writing and reading both hand the whole body to that value's own
 * serialization, so the wire layout is whatever StatusRecordValue defines.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
	[Response]
	internal class EstimatePolygonalFrameResponse : DeviceResponse<EstimatePolygonalFrameResponse>
	{
		public const byte FunctionId = 5;

		private StatusRecordValue estimate;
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
				return "EstimatePanoramaPolygonalFrame";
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
		public StatusRecordValue Estimate
		{
			get
			{
				return this.estimate;
			}
			set
			{
				this.estimate = value;
			}
		}
		public EstimatePolygonalFrameResponse()
		{
			// Starts from a new StatusRecordValue, so ToBinaryStream has a value to write even
			// before any parse.
			this.estimate = new StatusRecordValue();
		}
		public EstimatePolygonalFrameResponse(StatusRecordValue estimate)
		{
			this.estimate = estimate;
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.estimate.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Parsed becomes ParseSuccess only after the value unpacks. Any exception marks ParseError
		/// and is rethrown unchanged.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<StatusRecordValue>(reader, out this.estimate);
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
